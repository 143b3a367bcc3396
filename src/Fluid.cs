/*
 * Holds the thermophysical property set of one fluid as parallel arrays, where the same index
 * names one property in Property (label), Sign (symbol), Dimension (SI unit) and Value (number).
 * Index order runs pressure, temperature, density and so on up to the adiabatic index, thirteen in
 * all. MainForm.showResult walks these arrays by index to fill its result table.
 */
namespace GaldaZo
{
	public class Fluid
	{
		public string[] Property;	
		public string[] Dimension;
		public string[] Sign;
		/// <summary>
		/// Scratch buffer that MainForm.showResult overwrites for each table row it builds.
		/// </summary>
		public string[] Row;
		/// <summary>
		/// Starts at zero for every property until something sets the values.
		/// </summary>
		public double[] Value;
		
		/// <summary>
		/// Free text that MainForm.showResult copies into its summary text box.
		/// </summary>
		public string BasicData;
		
		public Fluid()
		{
			int i;
			
			Property = new string[13];
			Property[0] = "压力";
			Property[1] = "温度";
			Property[2] = "密度";
			Property[3] = "比容";
			Property[4] = "熵(注)";
			Property[5] = "焓(注)";
			Property[6] = "导热系数";
			Property[7] = "普朗特数";
			Property[8] = "声速";
			Property[9] = "动力粘度";
			Property[10] = "定压比热";
			Property[11] = "定容比热";
			Property[12] = "绝热指数";
			
			Sign = new string[13];
			Sign[0] = "p";
			Sign[1] = "T";
			Sign[2] = "ro";
			Sign[3] = "v";
			Sign[4] = "s";
			Sign[5] = "h";
			Sign[6] = "lambda";
			Sign[7] = "Pr";
			Sign[8] = "Vs";
			Sign[9] = "eta";
			Sign[10] = "cp";
			Sign[11] = "cv";
			Sign[12] = "k";
	
			Value = new double[13];
			for (i=0;i<Value.Length;i++)
			{
				Value[i] = 0.0;
			}
			
			Dimension = new string[13];
			Dimension[0] = "Pa";
			Dimension[1] = "K";
			Dimension[2] = "kg/m**3";
			Dimension[3] = "m**3/kg";
			Dimension[4] = "kJ/kgK";
			Dimension[5] = "kJ/kg";
			Dimension[6] = "W/mK";
			Dimension[7] = "-";
			Dimension[8] = "m/s";  
			// Viscosity is kept in millionths of kg/(m·s), so a stored 18.2 stands for 18.2E-6.
			Dimension[9] = "*E-6 kg/sm";
			Dimension[10] = "kJ/kgK";
			Dimension[11] = "kJ/kgK";
			Dimension[12] = "-";
		}
	}
}
