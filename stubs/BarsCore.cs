// Stand-in for the bars framework's core (a library of the same maker that can't be had here):
// the manager and the dock-window controls, built on Windows Forms, with only what the parts use.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars {
	public class BarManager : Component {
	}
}
namespace DevExpress.XtraBars.Forms {
	/// <summary>
	/// The form a floating dock window lives in.
	/// </summary>
	public class ControlForm : Form {
	}
}
namespace DevExpress.XtraBars.Controls {
	public class CustomControl : Control {
	}
}
namespace DevExpress.XtraBars.Objects {
	/// <summary>
	/// A docked window that holds bars.
	/// </summary>
	public class BarDockWindow : Control {
	}
}
namespace DevExpress.XtraBars {
	/// <summary>
	/// The look of a control, inherited from its parent's look when it has one.
	/// </summary>
	public class UserLookAndFeel {
		UserLookAndFeel parentLookAndFeel;

		public UserLookAndFeel ParentLookAndFeel { get { return parentLookAndFeel; } set { parentLookAndFeel = value; } }
	}
}
