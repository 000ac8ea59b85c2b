/*
 * A CheckBox whose native window style is created with bit 0x2000 cleared.
 */
using System.Windows.Forms;

public class CheckBoxNoWrap: CheckBox
{
  protected override CreateParams CreateParams
  {
    get
    {
      CreateParams CreateParams = base.CreateParams;
      CreateParams.Style &= ( ~ 0x2000 );
      return CreateParams;
    }
  }
}
