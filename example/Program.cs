// Calls the procedure as another object would: dotnet run --project example -- TOTALREGISTROS ACTUAL TOTAL
using System;
using GeneXus.Programs;
using GeneXus.Utils;

int actual = int.Parse(args[1]);
// Arguments are total records, current page and total pages; the current page comes back by ref.
new aprcpaginado( ).execute(int.Parse(args[0]), ref actual, int.Parse(args[2]), out GXBaseCollection<SdtSDTPaginado> links, out String paginado);
Console.WriteLine(paginado);
Console.WriteLine("actual: " + actual);
foreach ( SdtSDTPaginado link in links )
	Console.WriteLine(link.gxTpr_Nropagina + " " + link.gxTpr_Text + " " + link.gxTpr_Css);
