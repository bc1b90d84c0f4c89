/*
 * Shows one Calculate form per test and reaches controls by name inside a named page, so tests can
 * select, check, click and press Enter as a user would. The assembly attribute stops tests from
 * running in parallel.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenreFen.Tests
{
	/// <summary>
	/// The program's main form as Main starts it, with ways to reach its pages' controls.
	/// </summary>
	public class Ui : IDisposable
	{
		public readonly Calculate Form = new Calculate();

		public Ui()
		{
			// The form must be shown because a child control reports Visible false while its form
			// is hidden, and tests assert page visibility.
			this.Form.Show();
		}

		public ucBase Page(string name)
		{
			return (ucBase)this.Form.Controls.Find(name, true)[0];
		}

		public T Find<T>(string page, string name) where T : Control
		{
			return (T)this.Page(page).Controls.Find(name, true)[0];
		}

		public void Click(string page, string button)
		{
			this.Find<Button>(page, button).PerformClick();
		}

		public void Select(string page, string list, object value)
		{
			this.Find<ComboBox>(page, list).SelectedValue = value;
		}

		public void Check(string page, string box)
		{
			this.Find<CheckBox>(page, box).Checked = true;
		}

		public void PressEnter(string page, string box)
		{
			// OnKeyPress is protected, so it is called by reflection with a carriage return to
			// raise the box's KeyPress handling as an Enter key would.
			typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(this.Find<TextBox>(page, box), new object[] { new KeyPressEventArgs('\r') });
		}

		/// <summary>
		/// 上海通用 / 别克君威 / 别克君威 2.0 舒适版, then 下一步.
		/// </summary>
		public void CarPageDone()
		{
			this.Select("Wizard2", "listCarSeries", "1");
			this.Select("Wizard2", "listCarModel", "1");
			this.Click("Wizard2", "btnNext");
		}

		public void Dispose()
		{
			this.Form.Dispose();
		}
	}
}
