using System ;
using System.Drawing;
using System.Windows.Forms;

namespace ControlLibrary
{
   public class ImageComboBox : ComboBox
   {
      public ImageComboBox()
      {
         // OwnerDrawFixed is required for OnDrawItem to run, and DropDownList stops text entry.
         DrawMode = DrawMode.OwnerDrawFixed ;
         DropDownStyle = ComboBoxStyle.DropDownList;
      }

      protected override void OnDrawItem(DrawItemEventArgs e)
      {
         if(e != null )
         {
            // Index is -1 when there is no item to draw, such as an empty selection.
            if( e.Index > -1 )
            {
               DrawImageComboBoxItem(e) ;
            }
         }
         base.OnDrawItem(e);
      }

      /// <summary>
      /// The text of an ImageComboBoxItem comes from DisplayMember of its Item, as it is drawn,
      /// so the combo box also selects by that text.
      /// </summary>
      protected override void OnFormat(ListControlConvertEventArgs e)
      {
         ImageComboBoxItem item = e.ListItem as ImageComboBoxItem;
         if (item != null && DisplayMember != null && DisplayMember != string.Empty)
         {
            e.Value = item.Item.GetType().GetProperty(DisplayMember).GetValue(item.Item, null);
         }
         base.OnFormat(e);
      }

      private void DrawImageComboBoxItem(DrawItemEventArgs e)
      {
         // Items that are not ImageComboBoxItem are not drawn.
         ImageComboBoxItem item = Items[e.Index] as ImageComboBoxItem;
         const int iconTextSpacer = 18 ;
         if ( item != null)
         {
            e.DrawBackground() ;
            e.DrawFocusRectangle();
            Rectangle bounds = e.Bounds ;
            //Draw the icon
            if(item.Image != null)
            {
               // The image is drawn at its own size, 2 pixels in. Text starts 18 pixels in, so
               // images wider than 16 pixels run under the text.
               e.Graphics.DrawImage(item.Image, bounds.Left + 2, bounds.Top + 2);
            }
            string displayObject ;
            //
            //if there is custom display or value member set then use it to get the text
            //otherwise use default... calls ToString()
            //
            if(DisplayMember != null && DisplayMember != string.Empty)
            {
               // DisplayMember names a property of the wrapped Item, read by reflection. A
               // non-string value is drawn as its string form.
               displayObject = Convert.ToString(item.Item.GetType().GetProperty(DisplayMember).GetValue(item.Item, null));
            }
            else
            {
               displayObject = item.Item.ToString();
            }
            //Draw the text
            using (Brush brush = new SolidBrush(e.ForeColor))
               e.Graphics.DrawString(displayObject, e.Font, brush, bounds.Left + iconTextSpacer, bounds.Top);
         }
      }
   }
}
