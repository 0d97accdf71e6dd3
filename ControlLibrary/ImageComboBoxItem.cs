/*
 * Pairs any object with an image for ImageComboBox, which draws the image beside the object's
 * text.
 */
using System.Drawing ;
namespace ControlLibrary
{
   public class ImageComboBoxItem
   {
      private object m_Item;
      private Image  m_Image;

      public ImageComboBoxItem()
      { }

      public ImageComboBoxItem(object item, Image image)
      {
         Item = item ;
         Image = image ;
      }

      public object Item
      {
         get { return m_Item ; }
         set { m_Item = value ; }
      }
      public Image Image
      {
         get { return m_Image ; }
         set { m_Image = value ; }
      }
      public override string ToString()
      {
         // Throws NullReferenceException while Item is null, as after the parameterless
         // constructor.
         return Item.ToString() ;
      }
   }
}
