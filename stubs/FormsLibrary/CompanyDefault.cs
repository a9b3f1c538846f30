// Stand-in for the company's forms library, which this repository lacks: the dialog base.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FormsLibrary {
    public delegate void ButtonClickDelegate(object sender, EventArgs e);

    public class CompanyDefault : Form {
        public event ButtonClickDelegate OKClicked;
        public event ButtonClickDelegate CancelClicked;
        public Control InfoAreaControl;

        public CompanyDefault(bool beLineLeft, bool beButtonsLeft, string okText, bool beCancel, string cancelText,
            bool beResizeButton, string title, string headerText, Image icon, Control infoArea, FormBorderStyle borderStyle) {
            Text = title;
            FormBorderStyle = borderStyle;
            MaximizeBox = beResizeButton;
            InfoAreaControl = infoArea;
            infoArea.Dock = DockStyle.Fill;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            Button ok = new Button { Text = okText };
            Button cancel = new Button { Text = cancelText };
            ok.Click += (sender, e) => OKClicked?.Invoke(sender, e);
            cancel.Click += (sender, e) => CancelClicked?.Invoke(sender, e);
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            if (beCancel) CancelButton = cancel;
            Controls.Add(infoArea);
            Controls.Add(new Label { Text = headerText, Image = icon, ImageAlign = ContentAlignment.MiddleLeft, Dock = DockStyle.Top, Height = 52, TextAlign = ContentAlignment.MiddleCenter });
            Controls.Add(buttons);
        }

        public bool BeResize {
            set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog; }
        }
    }
}
