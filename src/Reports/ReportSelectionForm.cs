/*
 * Lists the available signs and adds the chosen one to the given ReportFormV2, either through the
 * add button or straight from the selector's selection event; a null selection adds nothing in
 * both cases.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Gebaerdenschule.UiComponents;
using Gebaerdenschule.Data;
using Gebaerdenschule.Games;

namespace Gebaerdenschule.Reports {
    public partial class ReportSelectionForm : Form {
	private ReportFormV2 reportFormV2;

	public ReportSelectionForm(ReportFormV2 reportFormV2, ArrayList gebaerden) {
	    InitializeComponent();
	    this.reportFormV2 = reportFormV2;
	    this.gebaerdenSelectorSingle1.setAvailableGebaerden(gebaerden);
	}

	private void cmdAdd_Click(object sender, EventArgs e) {
	    if (this.gebaerdenSelectorSingle1.CurrentGebaerde != null) {
		this.reportFormV2.addGebaerde(this.gebaerdenSelectorSingle1.CurrentGebaerde);
	    }
	}

	private void gebaerdenSelectorSingle1_GebaerdeSelected(object sender, EventArgs e) {
	    // The selector's event is expected to carry GebaerdeSelectedEventArgs; other argument
	    // types would make this cast throw.
	    GebaerdeSelectedEventArgs args = (GebaerdeSelectedEventArgs) e;
	    if (args.Gebaerde != null) {
		this.reportFormV2.addGebaerde(args.Gebaerde);
	    }
	}
    }
}
