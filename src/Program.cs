/*
 * Reads product records from a text file, one per line with fields separated by ';', checks each
 * against the allowed ranges for its grade, and prints the result for each record. Main sets up a
 * trace log, waits for a key, picks the file path and then calls Readdatas followed by
 * CheckProduct. CheckProduct makes a second Program instance that gathers the per-grade totals and
 * defect counts through CheckBrak. It then prints the defect percentages through ProcentBrak and a
 * computed weight for each record through weights.
 */
using System;
using System.IO;

class Program {
    public static void Main(string[] args) {
        //считывание данных с файла
        System.Diagnostics.Trace.Listeners.AddRange(new
        System.Diagnostics.TextWriterTraceListener[] {
     new System.Diagnostics.TextWriterTraceListener(System.IO.Directory.GetCurrentDirectory()+"/debug.txt"),
        });
        // Blocks until a key is pressed, before any file is read.
        Console.ReadKey();
        Program program = new Program();
        // Without an argument, the default value of the path field is used.
        if (args.Length > 0) program.path = args[0]; //путь к файлу данных из первого аргумента
        program.Readdatas();
        program.CheckProduct();
    }

    public void Readdatas() {
        string[] lines;
        //читает файл и построчно присваивает значение в prdroduct
        lines = File.ReadAllLines(path);
        System.Diagnostics.Trace.WriteLine("данные считанны");

		product = new string[lines.Length];
        //построчно запись параметров товара из файла в массив именем product в память для обработки
        for (int i = 0; i < lines.Length; i++) {
            product[i] = lines[i];
        }
    }
    public void CheckProduct() {
		// The counters are updated on this separate instance np, so ProcentBrak must also be
		// called on np; the counters of the current instance stay zero.
		Program np=new Program();
        string s = "";
        string[] elementOfproduct = product[0].Split(';');
        for (int i = 0; i < product.Length; i++) {
           // Fields are grade, length, outer diameter and wall thickness, with an optional fifth
           // field that only weights looks at.
           elementOfproduct = product[i].Split(';');
			np.CheckBrak(elementOfproduct);
        };
        System.Diagnostics.Trace.WriteLine("Осуществлена проверка на брак");
		np.ProcentBrak();
        System.Diagnostics.Trace.WriteLine("Осуществлена вывод процента");
        // Second pass over the records, run after the percentages are printed.
        for (int i = 0; i < product.Length; i++) {
            elementOfproduct = product[i].Split(';');
            s = ""; //поля своей трубы
            foreach (string c in elementOfproduct) {
                s = s + c + " ";
            }
            // Prints the record's fields joined by spaces, followed by its weight.
            Console.WriteLine(s+"  вес равен" +np.weights(elementOfproduct));
        }
        System.Diagnostics.Trace.WriteLine("Осуществлена вывод веса");
        System.Diagnostics.Trace.Flush();
    }
    public string[] product;
    public string path = "\\\\fileserver.example\\RDP\\31П\\ПетровПП\\Desktop\\data.txt";



    /// <summary>
    /// Counts the record under its grade and checks the wall thickness against a share of the outer
    /// diameter and the length against a fixed range. It prints a pass or fail line and adds one
    /// defect to the grade's counter on any failure.
    /// </summary>
    public void CheckBrak(string[] myArray) {
        double p; // вводим переменную длинны
        double p1; // вводим переменную внешнего диаметра
        double p2; // вводим переменную толщины стенки
        double us1; double us2; // крайние значения допустимой толщины стенки
        string s = "";

        // Length passes when it is in the inclusive range 3960 to 4040, the same for every grade.
        int first = 3960; //вводим допустимые стандарты для длины
        int second = 4040;
        // A grade not listed here matches no case, so the record prints nothing and is not
        // counted.
        switch (myArray[0]) //проверка какой марки товар
        {
            case "PN10":
            PN10++;
                foreach (string u in myArray) {

                    s = s + u + " ";
                }

                // Double.Parse follows the current culture's decimal separator; non-numeric text
                // throws FormatException, and fewer than four fields throws
                // IndexOutOfRangeException.
                p = Double.Parse(myArray[1]);
                p1 = Double.Parse(myArray[2]);
                p2 = Double.Parse(myArray[3]);
                //присваиваем переменным их значения
                us1 = p1 / 100 * 10;
                us2 = p1 / 100 * 11;

                // Thickness is checked first; a record failing both checks still adds only one
                // defect.
                if (p2 >= us1 && p2 <= us2) {

                    if (p >= first && p <= second) {
                        System.Console.WriteLine(s + " -> соответствует");
                        //если подходит то  выводим 
                    }
                    else {
                        this.brakPN10++;

                        Console.WriteLine($" {s}  -> несоответствует длина {p}  не входит в диапазон толщина {p2}  и внешний диаметр{p1} не входит в диапазон");
                    }
                }
                else {
                    this.brakPN10++;
                    if (p >= first && p <= second) {
                        Console.WriteLine($" {s}  -> несоответствует  толщина {p2}  и внешний диаметр {p1} не входит в диапазон");
                    }
                    else {
                        Console.WriteLine($" {s}  -> несоответствует длина {p}  не входит в диапазон толщина {p2}  и внешний диаметр{p1} не входит в диапазон");

                    }
                    // иначе выводим сообщение о том что данный товар не соотвествует стандарту
                }
                break;

            case "PN16":
			PN16++;
                foreach (string z in myArray) {

                    s = s + z + " ";
                }
                //аналогично

                p = Double.Parse(myArray[1]);
                p1 = Double.Parse(myArray[2]);
                p2 = Double.Parse(myArray[3]);
                // For PN16 the band is 13.5% to 14%, e.g. diameter 110 gives 14.85 to 15.4.
                us1 = p1 / 100 * 13.5;
                us2 = p1 / 100 * 14;

                if (p2 >= us1 && p2 <= us2) {

                    if (p >= first && p <= second) {
                        System.Console.WriteLine(s + " -> соответствует");
                        //если подходит то  выводим 
                    }
                    else {
                        this.brakPN16++;

                        Console.WriteLine($" {s}  -> несоответствует длина {p}  не входит в диапазон толщина {p2}  и внешний диаметр{p1} не входит в диапазон");
                    }
                }
                else {
                    this.brakPN16++;
                    if (p >= first && p <= second) {
                        Console.WriteLine($" {s}  -> несоответствует  толщина {p2}  и внешний диаметр {p1} не входит в диапазон");
                    }
                    else {
                        Console.WriteLine($" {s}  -> несоответствует длина {p}  не входит в диапазон толщина {p2}  и внешний диаметр{p1} не входит в диапазон");

                    }
                    // иначе выводим сообщение о том что данный товар не соотвествует стандарту
                }
                break;
            case "PN20":
			PN20++;
                foreach (string y in myArray) {

                    s = s + y + " ";
                }
                p = Double.Parse(myArray[1]);
                p1 = Double.Parse(myArray[2]);
                p2 = Double.Parse(myArray[3]);
                // PN20 and PN25 use the same band, 16.5% to 17%, e.g. diameter 110 gives 18.15 to
                // 18.7.
                us1 = p1 / 100 * 16.5;
                us2 = p1 / 100 * 17;

                if (p2 >= us1 && p2 <= us2) {

                    if (p >= first && p <= second) {
                        System.Console.WriteLine(s + " -> соответствует");
                        //если подходит то  выводим 
                    }
                    else {
                        brakPN20++;

                        Console.WriteLine($" {s}  -> несоответствует длина {p}  не входит в диапазон толщина {p2}  и внешний диаметр{p1} не входит в диапазон");
                    }
                }
                else {
                    this.brakPN20++;
                    if (p >= first && p <= second) {
                        Console.WriteLine($" {s}  -> несоответствует  толщина {p2}  и внешний диаметр {p1} не входит в диапазон");
                    }
                    else {
                        Console.WriteLine($" {s}  -> несоответствует длина {p}  не входит в диапазон толщина {p2}  и внешний диаметр{p1} не входит в диапазон");

                    }
                    // иначе выводим сообщение о том что данный товар не соотвествует стандарту
                }

                break;
            case "PN25":
			PN25++;
                foreach (string x in myArray) {

                    s = s + x + " ";
                }
                p = Double.Parse(myArray[1]);
                p1 = Double.Parse(myArray[2]);
                p2 = Double.Parse(myArray[3]);
                us1 = p1 / 100 * 16.5;
                us2 = p1 / 100 * 17;

                if (p2 >= us1 && p2 <= us2) {

                    if (p >= first && p <= second) {
                        System.Console.WriteLine(s + " -> соответствует");
                        //если подходит то  выводим 
                    }
                    else {
                        brakPN25++;
                        Console.WriteLine($" {s}  -> несоответствует длина {p}  не входит в диапазон толщина {p2}  и внешний диаметр{p1} не входит в диапазон");
                    }
                }
                else {
                    this.brakPN25++;
                    if (p >= first && p <= second) {
                        Console.WriteLine($" {s}  -> несоответствует  толщина {p2}  и внешний диаметр {p1} не входит в диапазон");
                    }
                    else {
                        Console.WriteLine($" {s}  -> несоответствует длина {p}  не входит в диапазон толщина {p2}  и внешний диаметр{p1} не входит в диапазон");

                    }
                    // иначе выводим сообщение о том что данный товар не соотвествует стандарту
                }
                break;
        }
    }
	 /// <summary>
	 /// Prints the defect share for each grade from the counters that CheckBrak filled, so
	 /// CheckBrak must have run on this instance first.
	 /// </summary>
	 public  void ProcentBrak() {

        double a = 0;
        double b = 0;
        double c = 0;
        double d = 0;
      
        // E.g. 1 defect out of 4 PN10 records gives 25; a grade with no records gives 0/0, which
        // for double prints NaN.
        a=brakPN10/PN10*100;
        Console.WriteLine("Процент брака PN10 составляет" + a); 
        b = brakPN16/PN16 * 100;
        Console.WriteLine("Процент брака PN16 составляет" + b);
        c = brakPN20/PN20 * 100;
        Console.WriteLine("Процент брака PN20 составляет" + c);
        d = brakPN25/PN25 * 100;
        Console.WriteLine("Процент брака PN25 составляет" + d);

    }
    /// <summary>
    /// Returns pi times a density factor times thickness times (diameter minus thickness) times
    /// length. E.g. thickness 10, diameter 110, length 4000 and four fields gives
    /// pi·0.91·10·100·4000 ≈ 11,435,220.
    /// </summary>
    public double weights(string[] myArray) {
        double weight = 0;
        double ps = 0.91;
        double pt = 1.24;
        double a;
        double b;
        double c;
        a = Double.Parse(myArray[3]);
        b = Double.Parse(myArray[2]);
        c = Double.Parse(myArray[1]);
        // A record with exactly five fields uses the factor 1.24; any other field count uses 0.91.
        if (myArray.Length == 5) {
            weight = Math.PI * pt * a * (b - a) * c;
        }
        else
            weight = Math.PI * ps * a * (b - a) * c;
        return weight;
    }
    /// <summary>
    /// The counters are double, so the divisions in ProcentBrak are not integer divisions; with
    /// int, 1/4 would give 0.
    /// </summary>
    public double brakPN10 = 0;
    public double brakPN16 = 0;
    public double brakPN20 = 0;
    public double brakPN25 = 0;
    
    public double PN10=0;
    public double PN16=0;
    public double PN20=0;
    public double PN25=0;
}
