/*
 * A group box that fills itself with a column of radio buttons, one for each non-blank, trimmed
 * string given to Items. Setting Items rebuilds every button, spaces them evenly down the box's
 * height and checks the one at the remembered selected index. Each button keeps its position in
 * Tag, so checking it copies that position back into the shared index. Resizing moves the existing
 * buttons using the same spacing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace melnolin.Control
{
    public class GroupBoxEx : GroupBox
    {
        private string[] FItems = null;
        private int FSelectedIndex;

        /// <summary>
        /// Margins in pixels around the column of buttons.
        /// </summary>
        private const int LEFT = 20;
        private const int TOP = 20;
        private const int RIGHT = 10;
        private const int BOTTOM = 0;

		public string[] Items
		{
			get	
			{
				return FItems;
			}
			set
			{
				SetItems(value);
			}
		}
		public int SelectedIndex
		{
			get
			{
				return FSelectedIndex;
			}
			set
			{
				FSelectedIndex = value;
				// With the buttons shown, the one at value is checked too.
				if(value<Controls.Count)(Controls[value] as RadioButton).Checked = true;
			}
		}
		public GroupBoxEx():base()
		{
			FSelectedIndex = 0;
		}
		~GroupBoxEx()
		{
			for(int i=0;i<Controls.Count;i++)
			{
				RadioButton rb = Controls[i] as RadioButton;
				rb.CheckedChanged -= new EventHandler(RadioButton_CheckedChanged);
			}
		}
        protected override void OnResize(EventArgs e)
        {
			if(Controls.Count<1)return; // 初期化直後

			// Example: a box 120 high holding 4 items gives (120 - 20) / 4 = 25, so buttons sit at
			// y 20, 45, 70 and 95.
			int spacing = GetButtonSpacing(FItems.Length);

            for (int i = 0; i < Controls.Count; i++)
            {
                RadioButton rb = Controls[i] as RadioButton;
                // Each button spans the width inside the margins and is one font line plus 4
                // pixels tall.
                rb.SetBounds(LEFT, TOP + spacing * i, Size.Width - LEFT - RIGHT, Font.Height + 4);
            }
            base.OnResize(e);
        }

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            // Tag holds the button's position in FItems, set when the button was created.
            FSelectedIndex = (int)rb.Tag;
        }

        private void SetItems(string[] items)
        {
			if(items==null)return;

			List<string> itemList = new List<string>();

			for(int i=0;i<items.Length;i++)
			{
				// Blank entries are dropped, so { " a ", "", "b" } becomes { "a", "b" } and
				// indices count only the kept items.
				string s = items[i].Trim();
				if(s.Length>0)itemList.Add(s);
			}
			Array.Resize<string>(ref FItems,itemList.Count);
			itemList.CopyTo(FItems);

			SetRadioButton();
		}

		private void SetRadioButton()
		{
			// Buttons of an earlier list go; an empty list leaves the box empty.
			while(Controls.Count>0)Controls[0].Dispose();
			if(FItems.Length<1)return;
			int spacing = GetButtonSpacing(FItems.Length);
			for(int i=0;i<FItems.Length;i++)
			{
				RadioButton rb = new RadioButton();
				rb.Parent = this;
				rb.SetBounds(LEFT,TOP+spacing*i,Size.Width-LEFT-RIGHT,Font.Height+4);
				rb.Text = FItems[i];
				rb.Tag = i;
				rb.CheckedChanged += new EventHandler(RadioButton_CheckedChanged);
            }
            // FSelectedIndex picks the preselected button by its position among the panel's
            // controls; it starts at 0, the first button.
            // An index past a newer, shorter list falls back to 0.
            if(FSelectedIndex>=FItems.Length)FSelectedIndex = 0;
            (Controls[FSelectedIndex] as RadioButton).Checked = true;
		}
		/// <summary>
		/// The height below TOP is split equally among count buttons; both callers return early
		/// when there is nothing to place, so count is at least 1.
		/// </summary>
		private int GetButtonSpacing(int count)
		{
			int height = Size.Height - TOP;
			return height / count;
		}
    }
}
