/*
 * Defines the band types a report is built from, each reporting its BandKind, along with the
 * collection that finds bands by kind and orders them for printing. Bands carry only settings.
 * Group headers hold group fields and a level, and detail bands hold sort fields and multi-column
 * settings. Designer attributes link each type to its design-time behavior. DetailReportBand is a
 * whole nested report placed among its parent's bands.
 */
using DevExpress.XtraReports.Design;
using System.Collections;
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	/// <summary>
	/// A horizontal strip of a report that holds controls.
	/// </summary>
	[Designer(typeof(BandDesigner))]
	public abstract class Band : XRControl {
		bool keepTogether;

		/// <summary>
		/// The height starts at 100 in the band's own units.
		/// </summary>
		protected Band() {
			Height = 100;
		}
		/// <summary>
		/// Hidden from the grid. BandCollection relies on it both for finding a band by kind and
		/// for sorting into print order.
		/// </summary>
		[Browsable(false)]
		public abstract BandKind BandKind { get; }
		public override bool CanHaveChildren { get { return true; } }
		public bool KeepTogether { get { return keepTogether; } set { keepTogether = value; } }
		/// <summary>
		/// Hides the base float Height and truncates when read, so 100.7 reads as 100.
		/// </summary>
		public new int Height { get { return (int)base.Height; } set { base.Height = value; } }
		[Browsable(false)]
		public XtraReportBase Report { get { return Parent as XtraReportBase; } }
	}
	public class TopMarginBand : Band {
		public override BandKind BandKind { get { return BandKind.TopMargin; } }
	}
	public class BottomMarginBand : Band {
		public override BandKind BandKind { get { return BandKind.BottomMargin; } }
	}
	public class PageHeaderBand : Band {
		public override BandKind BandKind { get { return BandKind.PageHeader; } }
	}
	public class PageFooterBand : Band {
		public override BandKind BandKind { get { return BandKind.PageFooter; } }
	}
	public class ReportHeaderBand : Band {
		public override BandKind BandKind { get { return BandKind.ReportHeader; } }
	}
	[Designer(typeof(ReportFooterBandDesigner))]
	public class ReportFooterBand : Band {
		bool printAtBottom;

		public override BandKind BandKind { get { return BandKind.ReportFooter; } }
		public bool PrintAtBottom { get { return printAtBottom; } set { printAtBottom = value; } }
	}
	/// <summary>
	/// Holds the setting shared by group headers and footers.
	/// </summary>
	public abstract class GroupBand : Band {
		bool repeatEveryPage;

		public bool RepeatEveryPage { get { return repeatEveryPage; } set { repeatEveryPage = value; } }
	}
	[Designer(typeof(GroupHeaderBandDesigner))]
	public class GroupHeaderBand : GroupBand {
		GroupUnion groupUnion;
		GroupFieldCollection groupFields = new GroupFieldCollection();
		int level;

		public override BandKind BandKind { get { return BandKind.GroupHeader; } }
		public GroupUnion GroupUnion { get { return groupUnion; } set { groupUnion = value; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GroupFieldCollection GroupFields { get { return groupFields; } }
		/// <summary>
		/// A plain number; this file does not check or use its range.
		/// </summary>
		public int Level { get { return level; } set { level = value; } }
	}
	[Designer(typeof(GroupFooterBandDesigner))]
	public class GroupFooterBand : GroupBand {
		bool printAtBottom;

		public override BandKind BandKind { get { return BandKind.GroupFooter; } }
		public bool PrintAtBottom { get { return printAtBottom; } set { printAtBottom = value; } }
	}
	[Designer(typeof(DetailBandDesigner))]
	public class DetailBand : Band {
		GroupFieldCollection sortFields = new GroupFieldCollection();
		MultiColumn multiColumn = new MultiColumn();

		public override BandKind BandKind { get { return BandKind.Detail; } }
		/// <summary>
		/// Content visibility makes the designer serializer write the collection's items instead of
		/// assigning the read-only property.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GroupFieldCollection SortFields { get { return sortFields; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MultiColumn MultiColumn { get { return multiColumn; } }
	}
	/// <summary>
	/// A report nested in its parent's bands, printing its own data.
	/// </summary>
	[Designer(typeof(DetailReportBandDesigner))]
	public class DetailReportBand : XtraReportBase {
		/// <summary>
		/// Derives from XtraReportBase, so it has its own bands and data source. HtmlExporter
		/// writes it by recursing into WriteReport.
		/// </summary>
		public override BandKind BandKind { get { return BandKind.DetailReport; } }
	}
	public class BandCollection : XRControlCollection {
		public BandCollection(XtraReportBase owner) : base(owner) {
		}
		/// <summary>
		/// Casts, so anything other than a Band in the list throws here.
		/// </summary>
		public new Band this[int index] { get { return (Band)List[index]; } }
		/// <summary>
		/// The first band of the given kind, or null.
		/// </summary>
		public Band this[BandKind kind] {
			get {
				// A linear scan that returns the first band of the kind in collection order.
				foreach(Band band in List) {
					if(band.BandKind == kind)
						return band;
				}
				return null;
			}
		}
		/// <summary>
		/// The bands in print order (by kind, top margin first).
		/// </summary>
		internal Band[] ToSortedArray() {
			// Enum.GetValues returns kinds in ascending value order, so the print order follows
			// the BandKind values. Bands of the same kind keep their collection order. The cost is
			// the number of kinds times the number of bands.
			ArrayList bands = new ArrayList();
			foreach(BandKind kind in System.Enum.GetValues(typeof(BandKind))) {
				foreach(Band band in List) {
					if(band.BandKind == kind)
						bands.Add(band);
				}
			}
			return (Band[])bands.ToArray(typeof(Band));
		}
	}
	public class GroupField {
		string fieldName;
		XRColumnSortOrder sortOrder;

		/// <summary>
		/// The default is an empty field name sorted ascending.
		/// </summary>
		public GroupField() : this(string.Empty, XRColumnSortOrder.Ascending) {
		}
		public GroupField(string fieldName, XRColumnSortOrder sortOrder) {
			this.fieldName = fieldName;
			this.sortOrder = sortOrder;
		}
		public string FieldName { get { return fieldName; } set { fieldName = value; } }
		public XRColumnSortOrder SortOrder { get { return sortOrder; } set { sortOrder = value; } }
	}
	public class GroupFieldCollection : CollectionBase {
		/// <summary>
		/// Casts each item to GroupField. The collection offers only Add and this index.
		/// </summary>
		public GroupField this[int index] { get { return (GroupField)List[index]; } }
		public int Add(GroupField field) {
			return List.Add(field);
		}
	}
	/// <summary>
	/// How a detail band spreads over columns.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class MultiColumn {
		MultiColumnMode mode;
		/// <summary>
		/// One column by default. Width and spacing start at 0.
		/// </summary>
		int columnCount = 1;
		float columnWidth;
		float columnSpacing;
		ColumnDirection direction;

		public MultiColumnMode Mode { get { return mode; } set { mode = value; } }
		public int ColumnCount { get { return columnCount; } set { columnCount = value; } }
		public float ColumnWidth { get { return columnWidth; } set { columnWidth = value; } }
		public float ColumnSpacing { get { return columnSpacing; } set { columnSpacing = value; } }
		public ColumnDirection Direction { get { return direction; } set { direction = value; } }
	}
}
