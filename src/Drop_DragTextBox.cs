/*
 * Lets a text box take a file path by drag and drop: DragEnter accepts only file-drop data and
 * shows a copy cursor, and DragDrop puts the first dropped path into Text. The host must set
 * AllowDrop to true, or neither event fires.
 */
using System;
using System.Windows.Forms;

namespace RecordVoiceFromDevice
{
   public class Drop_DragTextBox : TextBox
   {
       public Drop_DragTextBox()
       {
           DragDrop += new DragEventHandler(TextBox_DragDrop);
           // DragEnter has to set a non-None effect, or the drop is refused and DragDrop never
           // runs.
           DragEnter += new DragEventHandler(TextBox_DragEnter);
       }

       private void TextBox_DragDrop(Object sender, DragEventArgs e)
       {
           // This cast relies on DragEnter having refused everything but file-drop data.
           string[] Paths=(string[])e.Data.GetData(DataFormats.FileDrop);
           // With several files dropped, only the first path is kept.
           if ( Paths.GetLength(0) > 0 )
           {
               Text=Paths[0];
           }   
       }

       private void TextBox_DragEnter(Object sender, DragEventArgs e)
       {
           if( e.Data.GetDataPresent(DataFormats.FileDrop))
           {
               e.Effect = DragDropEffects.Copy;
           }
           else
           {
               e.Effect = DragDropEffects.None;
           }
       }
   }
}
