/*
 * A Button whose native window style is created with bit 0x2000 cleared, and which carries an
 * integer ID.
 */
using System.Windows.Forms;

public class ButtonNoWrap: Button
{
  protected int _id;

  public int ID
  {
    get {return _id;}
    set {_id = value;}
  }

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
