/*
 * Drives the main window through its controls, the way a user would. Each test gets a freshly
 * shown MainForm. It sets the fluid, pressure and temperature inputs, clicks the query button and
 * reads the numbers back from the grid's ResultTable. Helpers find controls by name anywhere in
 * the form and parse the 数值 cell of the row whose 属性 matches.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GaldaZo.Tests
{
	public class MainFormTests : IDisposable
	{
		private readonly MainForm form = new MainForm();

		public MainFormTests()
		{
			// Showing the form makes its controls visible and creates their handles.
			// Button.PerformClick does nothing on a control that cannot be selected.
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
		}

		private T Find<T>(string name) where T : Control
		{
			// Single throws unless exactly one control has this name, so a renamed or duplicated
			// control fails the test.
			return (T)form.Controls.Find(name, true).Single();
		}

		private DataRowCollection Rows
		{
			get { return ((DataSet)Find<DataGrid>("dataGridResult").DataSource).Tables["ResultTable"].Rows; }
		}

		private double Shown(string property)
		{
			// Parses with the current culture, and Single throws if the property row is missing or
			// repeated.
			return double.Parse((string)Rows.Cast<DataRow>().Single(r => (string)r["属性"] == property)["数值"]);
		}

		private void Query(int fluid, string pressure, string temperature)
		{
			Find<ComboBox>("fluidType").SelectedIndex = fluid;
			Find<TextBox>("textBoxParaVal1").Text = pressure;
			Find<TextBox>("textBoxParaVal2").Text = temperature;
			Find<Button>("buttonQuery").PerformClick();
		}

		[Fact]
		public void StartShowsDefaults()
		{
			Assert.Equal("空气", Find<ComboBox>("fluidType").Text);
			Assert.Equal("1.01325E5", Find<TextBox>("textBoxParaVal1").Text);
			Assert.Equal("273.15", Find<TextBox>("textBoxParaVal2").Text);
		}

		[Theory]
		[InlineData(0, 1.293, 17.2, 0.0244)]
		[InlineData(1, 1.96, 13.7, 0.01465)]
		[InlineData(2, 1.250, 16.6, 0.0240)]
		[InlineData(3, 0.1785, 18.7, 0.143)]
		[InlineData(4, 0.77, 9.3, 0.0220)]
		public void QueryShowsPropertiesAtNormalState(int fluid, double density, double viscosity, double conductivity)
		{
			Query(fluid, "1.01325E5", "273.15");

			// Tolerances differ per property: density ±3%, viscosity ±10%, conductivity ±6%.
			Assert.Equal(13, Rows.Count);
			Assert.InRange(Shown("密度"), density * 0.97, density * 1.03);
			Assert.InRange(Shown("动力粘度"), viscosity * 0.9, viscosity * 1.1);
			Assert.InRange(Shown("导热系数"), conductivity * 0.94, conductivity * 1.06);
		}

		[Theory]
		[InlineData(1, 0.18891)]
		[InlineData(4, 0.4882)]
		public void QueryFollowsTheGasConstantAndCp(int fluid, double gasConstant)
		{
			Query(fluid, "1.01325E5", "300");
			double enthalpy300 = Shown("焓(注)"), cp300 = Shown("定压比热");
			Query(fluid, "1.01325E5", "400");
			double meanCp = (cp300 + Shown("定压比热")) / 2;

			// The enthalpy rise from 300 to 400 divided by 100 must lie within 2% of the mean cp.
			// For example, cp values of 1.00 and 1.02 give a mean of 1.01, so the rise must fall
			// between 98.98 and 103.02.
			Assert.InRange(Shown("定压比热") - Shown("定容比热"), gasConstant - 0.0015, gasConstant + 0.0015);
			Assert.InRange((Shown("焓(注)") - enthalpy300) / 100, meanCp * 0.98, meanCp * 1.02);
		}

		[Fact]
		public void QueryReadsTheDefaultsUnderACommaDecimalCulture()
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			// Under de-DE the comma is the decimal separator, so "273.15" tests how the form reads
			// its inputs. The finally block restores the culture for later tests.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				Query(0, "1.01325E5", "273.15");

				Assert.InRange(Shown("密度"), 1.25, 1.33);
			}
			finally
			{
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void QueryOutOfRangeShowsRangesAndZeros()
		{
			Query(0, "1.01325E5", "2000");

			Assert.StartsWith("所给出查询参数条件越界", Find<TextBox>("resultBox").Text);
			Assert.Equal(13, Rows.Count);
			// Out-of-range input keeps all 13 rows but shows the string "0" in every value cell.
			Assert.All(Rows.Cast<DataRow>(), r => Assert.Equal("0", r["数值"]));
		}

		[Fact]
		public void ResetRestoresDefaultsAndEmptiesResults()
		{
			Query(3, "2E5", "300");

			Find<Button>("buttonUndo").PerformClick();

			Assert.Equal(0, Find<ComboBox>("fluidType").SelectedIndex);
			Assert.Equal("1.01325E5", Find<TextBox>("textBoxParaVal1").Text);
			Assert.Equal("273.15", Find<TextBox>("textBoxParaVal2").Text);
			Assert.Equal("", Find<TextBox>("resultBox").Text);
			Assert.Equal(0, Rows.Count);
		}

		[Fact]
		public void ExitClosesTheWindow()
		{
			// Reaches the exit command only by position (fourth item of the first menu), so
			// reordering the menu breaks this test.
			form.Menu.MenuItems[0].MenuItems[3].PerformClick();

			Assert.True(form.IsDisposed);
		}
	}
}
