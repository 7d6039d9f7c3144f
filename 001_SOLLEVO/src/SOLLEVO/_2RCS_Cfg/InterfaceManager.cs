/*
 * Owner-draws one tab header of a TabControl from its DrawItem event: it paints the tab background
 * and a centered bold caption, then covers the strips beside and below the tabs with the parent's
 * background color. It runs once per tab, and each call repaints those strips.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace SOLLEVO._2RCS_Cfg
{
  internal class InterfaceManager
    {
      public void DrawHorizontalTabControl(System.Windows.Forms.TabControl tabControl,DrawItemEventArgs e)
      {
          Graphics graph =e.Graphics;
          Brush ForeBrush =null;
          TabPage tab =tabControl.TabPages[e.Index];
          RectangleF layoutRect =tabControl.GetTabRect(e.Index);
          tab.BackColor =Color.Linen;
          // Compared for equality, so a state that carries Selected together with other flags
          // paints as unselected. Selected tabs get red text on Linen, and others get the item
          // color on LightSkyBlue.
          if(e.State ==DrawItemState.Selected)
            { //如果当前tab项被选中值为red,否则值为其他颜色。
            ForeBrush =new SolidBrush(Color.Red);
            graph.FillRectangle(new SolidBrush(Color.Linen), e.Bounds);
            }
          else
            {
                ForeBrush = new SolidBrush(e.ForeColor);
                graph.FillRectangle(new SolidBrush(Color.LightSkyBlue), e.Bounds);
            }
          Font font =new Font("Microsoft San Sherif",12,FontStyle.Bold,GraphicsUnit.Pixel);//设置tabcontrol标签的字体
          StringFormat stringFormat =new StringFormat();
          stringFormat.Alignment =StringAlignment.Center;
          stringFormat.LineAlignment =StringAlignment.Center;
          graph.DrawString(tab.Text,font,ForeBrush,layoutRect,new StringFormat(stringFormat));
          Rectangle tabstrip =tabControl.GetTabRect(tabControl.TabPages.Count-1);//得到tabstrip位置
          // Starts just below the last tab and reaches far downward, its height being the tab
          // width plus 5600 pixels, covering the unused strip.
          RectangleF tabRectangle =new
           RectangleF(tabstrip.X+tabstrip.Height-tabControl.ItemSize.Width,
          tabstrip.Y+tabstrip.Height,tabstrip.Width+11,tabstrip.Width+5600);
          Brush TabStrip =new SolidBrush(tabControl.Parent.BackColor);//设置tabcontrol标签未使用区域的背景色为父控件的背景色。
          try
           {
             e.Graphics.FillRectangle(TabStrip,tabRectangle);
             tabstrip =tabControl.GetTabRect(0);
         // A 5-pixel strip to the left of the tabs, starting 3 pixels above the first one. Its
         // height assumes every tab is as tall as the first.
         tabRectangle =new RectangleF(tabstrip.X-3,tabstrip.Y-3,5,
           tabstrip.Height*tabControl.TabPages.Count+3);
             e.Graphics.FillRectangle(TabStrip,tabRectangle);
           }
       finally
            {
               TabStrip.Dispose();
             }
      }
    }
}
