/*
 * Hosts the settings tabs and builds HTML preview strings of a sample invoice from the current
 * DisplayInfo. The constructor stores the requested tab and reads Info. Load then either
 * initializes each settings control or, with a server database, strips every designer tab before
 * Spec.InitSettings runs, pads the tab captions and selects the stored tab. PrintMethod picks the
 * A4, A5 or thermal builder. PrintA4 and PrintFish share CreateCompanyHtml, CreateContactHtml, the
 * digit and date helpers and the sample fields. When the form closes, display info is reread and
 * the main window restyled.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using ValdaLor.Code;
using DataAccess;
using Formatting;
using Reporting;

namespace ValdaLor.Forms
{
  public partial class MainSettingsForm : LocalForm
  {
    /// <summary>
    /// index is kept in startPage and only applied at the end of Load, so it indexes whatever pages
    /// remain at that point; with the designer set the visual order is profile, display, theme, A4,
    /// A5, thermal, print, SMS, not the designer's page numbers.
    /// </summary>
    public MainSettingsForm(int index)
    {
      InitializeComponent();

      startPage = index;
      // Info is read here, before Load runs, because the settings controls' Init calls receive
      // this form and the preview builders read Info's fonts, flags and texts.
      Info.Read();
    }

    private void MainSettingsForm_Load(object sender, EventArgs e)
    {
      // With a local database every settings control is initialized; the first six receive this
      // form, while the print and SMS controls take no argument.
      if (!DbHelper.UseServerDatabase)
      {
        profileSettings1.Init(this);
        displaySettings1.Init(this);
        themeSettings1.Init(this);
        a4Settings1.Init(this);
        a5Settings1.Init(this);
        thermalSettings1.Init(this);
        printSettings1.Init();
        sMSSettings1.Init();
      }
      else
      {
        // Each RemoveAt(0) drops the current first page and the next one moves up, so these eight
        // calls clear all eight designer pages before Spec.InitSettings receives the control.
        tabControl1.Controls.RemoveAt(0);
        tabControl1.Controls.RemoveAt(0);
        tabControl1.Controls.RemoveAt(0);
        tabControl1.Controls.RemoveAt(0);
        tabControl1.Controls.RemoveAt(0);
        tabControl1.Controls.RemoveAt(0);
        tabControl1.Controls.RemoveAt(0);
        tabControl1.Controls.RemoveAt(0);
      }
      ValdaLor.Code.Spec.InitSettings(tabControl1);

      // Captions shorter than 15 characters are padded with non-breaking spaces (char 160) up to
      // 15; for example, a 3-character caption gets 12 appended. Longer captions are left
      // unchanged.
      foreach (TabPage page in tabControl1.TabPages)
      {
        if (page.Text.Length < 15)
        {
          for (int i = page.Text.Length; i < 15; i++)
          {
            page.Text += (char)160;
          }
        }
      }

      // Setting the index last means startPage refers to the final page list rather than the
      // designer's.
      tabControl1.SelectedIndex = startPage;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      DialogResult = System.Windows.Forms.DialogResult.OK;
      Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = System.Windows.Forms.DialogResult.Cancel;
      Close();
    }

    #region Method
    /// <summary>
    /// NumberLanguage 1 converts digits to Latin ones; any other value converts them to Persian
    /// digits.
    /// </summary>
    private string LocalizeDigits(string text)
    {
      if (Info.NumberLanguage == 1)
        return PersianCalendarHelper.ToEnglishDigits(text);
      else
        return PersianCalendarHelper.ToPersianDigits(text);
    }
    /// <summary>
    /// Like LocalizeDigits, but it also swaps the decimal mark: with NumberLanguage 1 a '/' becomes
    /// '.', otherwise '.' becomes '/', so 2.5 is written in Persian digits with '/' as its
    /// separator.
    /// </summary>
    private string LocalizeNumber(string text)
    {
      if (Info.NumberLanguage == 1)
        return PersianCalendarHelper.ToEnglishDigits(text).Replace('/', '.');
      else
        return PersianCalendarHelper.ToPersianDigits(text).Replace('.', '/');
    }
    /// <summary>
    /// DateLanguage 1 gives a Gregorian date. Any other value gives a numeric Persian calendar
    /// date. The Gregorian date is written with '/' whatever the current culture.
    /// </summary>
    private string FormatDate(DateTime date)
    {
      if (Info.DateLanguage == (int)DateLanguages.English)
        return date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
      else
        return PersianCalendarHelper.FormatPersianDateNumeric(date);
    }
    /// <summary>
    /// Maps a PrintTypes value to a preview: A4 uses layout 0, A5 layout 1, Thermal the receipt
    /// builder, and any other value falls back to layout 0. It is public, so code outside the form
    /// can request a preview.
    /// </summary>
    public string PrintMethod(int page)
    {
      if (page == (int)PrintTypes.A4)
        return PrintA4(0);
      if (page == (int)PrintTypes.A5)
        return PrintA4(1);
      else if (page == (int)PrintTypes.Thermal)
        return PrintFish();
      else
        return PrintA4(0);
    }
    /// <summary>
    /// layout selects the layout. 0 uses fonts 0–4 and the A4 logo size. 1 uses fonts 5–9, the A5 logo
    /// size and right-aligned support info. Info.Fonts must therefore hold at least ten entries.
    /// </summary>
    string PrintA4(int layout)
    {
      Font[] fonts = new Font[]
      {
        Info.Fonts[0],
        Info.Fonts[1],
        Info.Fonts[2],
        Info.Fonts[3],
        Info.Fonts[4],
      };
      // Layout 0 defaults; layout 1 replaces all four values as well as the five fonts above.
      var c0 = "Voucher";
      var c1 = "left";
      var logoSize = Info.LogoSizeA4;
      var invoiceType = "فاکتور فروش";
      if (layout == 1)
      {
        fonts = new Font[]
       {
        Info.Fonts[5],
        Info.Fonts[6],
        Info.Fonts[7],
        Info.Fonts[8],
        Info.Fonts[9],
       };
        c0 = "KnH";
        c1 = "right";
        logoSize = Info.LogoSizeA5;
        invoiceType = "پیش فاکتور";
      }
      // Overwrites the last sample header in the shared field with a discount label carrying the
      // currency from the display control; every call rewrites the same slot, and PrintFish does
      // the same.
      InvoiceMiddleColumnNames[InvoiceMiddleColumnNames.Length - 1] = "تخفیف ردیف(" + displaySettings1.GetCurrency() + ")";
      var columnCount = InvoiceMiddleColumnNames.Length;

      var companyHtml = CreateCompanyHtml(fonts, logoSize);

      var lineHtml = displaySettings1.GetLineHtml();

      var columnCellAttributes = "";
      var titleCellAttributes = "";
      StringBuilder sb = new StringBuilder();
      sb.Append("");

      // GetColorsHtml must return at least four entries; they are appended from index 3 down to 0,
      // with the line markup placed between indices 2 and 1.
      string[] colors = displaySettings1.GetColorsHtml();
      sb.Append("");
      sb.Append("" + colors[3] + "");
      sb.Append("" + colors[2] + "");
      sb.Append("" + lineHtml + "");
      sb.Append("" + colors[1] + "");
      sb.Append("" + colors[0] + "");
      sb.Append("");

      // PrintDateColor 1 selects SlateGray and any other value Gainsboro; the colour is emitted
      // even when PrintDate leaves the date out.
      var dateColor = "Gainsboro";
      if (Info.PrintDateColor == 1)
        dateColor = "SlateGray";
      sb.Append("");
      sb.Append("");
      sb.Append("" + invoiceType + "" + c0 + "" + ValdaLor.Code.Spec.SoftwareNameFaReport + "");
      sb.Append("" + companyHtml + "");
      sb.Append("" + invoiceType + "" + c0 + "" + dateColor + "");
      // PrintDate 2 adds the date and then the time; "hh" is a 12-hour clock and no AM/PM mark is
      // written, so 14:05 shows as 02:05.
      if (Info.PrintDate == 2)
      {
        sb.Append("تاریخ " + LocalizeDigits(FormatDate(DateTime.Today)) + " ساعت " + LocalizeDigits(DateTime.Now.ToString("hh:mm")));
      }
      sb.Append("");
      sb.Append("");
      sb.Append("" + ReceiptFormatter.FontToString(fonts[4]) + "");
      // The FishMelk title cell spans columnCount columns, which is five with the sample headers.
      sb.Append("" + columnCount + "" + titleCellAttributes + "" + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], LocalizeDigits(FishMelk)) + "");
      sb.Append("");
      foreach (string column in InvoiceMiddleColumnNames)
      {
        sb.Append("" + columnCellAttributes + "" + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], LocalizeDigits(column)) + "");
      }
      sb.Append("");
      // Columns 3 and 4 hold comma-grouped numbers; double.Parse with the invariant culture
      // accepts thousands separators by default, so "9,992,000" becomes 9992000 before
      // ToNumberString formats it (flag false for column 3, true for column 4). Other columns pass
      // through as text.
      for (int row = 0; row < InvoiceProducts.GetLength(0); row++)
      {
        sb.Append("");
        for (int col = 0; col < InvoiceProducts.GetLength(1); col++)
        {
          string value = InvoiceProducts[row, col];
          if (col == 3)
          {
            double myNumber = double.Parse(InvoiceProducts[row, col], CultureInfo.InvariantCulture);
            value = LocalizeNumber(ValdaLor.Code.Utils.ToNumberString(myNumber, false, Info));
          }
          else if (col == 4)
          {
            double myNumber = double.Parse(InvoiceProducts[row, col], CultureInfo.InvariantCulture);
            value = LocalizeNumber(ValdaLor.Code.Utils.ToNumberString(myNumber, true, Info));
          }
          // In this layout product cells are appended without a font wrapper, unlike the header
          // and closing cells, which use fonts[3].
          sb.Append("" + LocalizeDigits(value) + "");
        }
        sb.Append("");
      }
      // The label in cell 0 spans the columns not taken by non-empty value cells. For example,
      // with 5 columns and only index 2 filled, filledCount is 1 and the label spans 4. If the values fill
      // every column, the row is omitted.
      if (InvoiceOtherLastRow != null)
      {
        int filledCount = 0;
        for (int i = 1; i < InvoiceOtherLastRow.Length; i++)
        {
          if (InvoiceOtherLastRow[i] != "")
            filledCount++;
        }
        if (columnCount - filledCount > 0)
        {
          sb.Append("" + (columnCount - filledCount) + "" + columnCellAttributes + "" + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], LocalizeDigits(InvoiceOtherLastRow[0])) + "");
          for (int i = 1; i < InvoiceOtherLastRow.Length; i++)
          {
            if (InvoiceOtherLastRow[i] != "")
            {
              var cellText = InvoiceOtherLastRow[i];
              // Index 1 is formatted with flag false and index 2 with flag true; in the sample,
              // index 1 is empty, so only 65,520 is emitted as a value cell.
              if (i == 1)
              {
                double myNumber = double.Parse(InvoiceOtherLastRow[i], CultureInfo.InvariantCulture);
                cellText = LocalizeNumber(ValdaLor.Code.Utils.ToNumberString(myNumber, false, Info));
              }
              else if (i == 2)
              {
                double myNumber = double.Parse(InvoiceOtherLastRow[i], CultureInfo.InvariantCulture);
                cellText = LocalizeNumber(ValdaLor.Code.Utils.ToNumberString(myNumber, true, Info));
              }
              sb.Append("" + columnCellAttributes + "" + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], LocalizeDigits(cellText)) + "");
            }
          }
          sb.Append("");
        }
      }
      sb.Append("");
      // A Tel or Address setting of 3 places that item in a block below the table, while 2 places
      // it in the header built by CreateCompanyHtml, so each item appears at most once.
      if (Info.Tel == 3 || Info.Address == 3)
      {
        string head = "";
        if (Info.Tel == 3)
          head = head + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[1], LocalizeDigits(Info.TelText)) + "";
        // Address text is wrapped without LocalizeDigits, unlike the phone number, so its digits
        // stay as entered.
        if (Info.Address == 3)
          head = head + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[2], Info.AddressText) + "";
        sb.Append("");
        sb.Append("" + head + "");
        sb.Append("");
      }
      // c1 is "left" for layout 0 and "right" for layout 1; the support block ends the string.
      sb.Append(ReceiptFormatter.BuildSupportInfo(c1));
      sb.Append("");
      return sb.ToString();
    }

    /// <summary>
    /// With Info.Name 2 the company name is shown and Info.Logo 1 to 5 chooses the arrangement; any
    /// other Logo value returns an empty string. Otherwise no name is written: the logo appears
    /// unless Logo is 1, followed by whichever of phone and address are set to 2.
    /// </summary>
    string CreateCompanyHtml(Font[] fonts, string logoSize)
    {
      string html = "";
      if (Info.Name == 2)
      {
        // 1 gives the name only, 2 the logo then the name, 3 the name then the logo, each followed
        // by the header phone and address; 4 and 5 group the name and logo, in those orders, and
        // append CreateContactHtml's block.
        switch (Info.Logo)
        {
          case 1:
            html = html + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[0], LocalizeDigits(Info.NameText)) + "";
            if (Info.Tel == 2)
              html = html + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[1], LocalizeDigits(Info.TelText)) + "";
            if (Info.Address == 2)
              html = html + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[2], Info.AddressText) + "";
            break;
          case 2:
            html = html + "" + logoSize + "" + ValdaLor.Code.Spec.CurrentDirectory + "";
            html = html + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[0], LocalizeDigits(Info.NameText)) + "";
            if (Info.Tel == 2)
              html = html + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[1], LocalizeDigits(Info.TelText)) + "";
            if (Info.Address == 2)
              html = html + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[2], Info.AddressText) + "";
            break;
          case 3:
            html = html + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[0], LocalizeDigits(Info.NameText)) + "";
            html = html + "" + logoSize + "" + ValdaLor.Code.Spec.CurrentDirectory + "";
            if (Info.Tel == 2)
              html = html + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[1], LocalizeDigits(Info.TelText)) + "";
            if (Info.Address == 2)
              html = html + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[2], Info.AddressText) + "";
            break;
          case 4:
            html += "";
            html = html + "" + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[0], LocalizeDigits(Info.NameText)) + "";
            html = html + "" + logoSize + "" + ValdaLor.Code.Spec.CurrentDirectory + "";
            html += "";
            html += CreateContactHtml(fonts);
            html += "";
            break;
          case 5:
            html += "";
            html = html + "" + logoSize + "" + ValdaLor.Code.Spec.CurrentDirectory + "";
            html = html + "" + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[0], LocalizeDigits(Info.NameText)) + "";
            html += "";
            html += CreateContactHtml(fonts);
            html += "";
            break;
        }
        return html;
      }
      if (Info.Logo != 1)
        html = html + "" + logoSize + "" + ValdaLor.Code.Spec.CurrentDirectory + "";
      if (Info.Tel == 2)
        html = html + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[1], LocalizeDigits(Info.TelText)) + "";
      if (Info.Address == 2)
        html = html + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[2], Info.AddressText) + "";
      return html;
    }

    /// <summary>
    /// Returns an empty string unless the phone or address is set to 2; the separator between them
    /// is added only when both are shown.
    /// </summary>
    string CreateContactHtml(Font[] fonts)
    {
      string html = "";
      if (Info.Tel == 2 || Info.Address == 2)
      {
        html += "";
        if (Info.Tel == 2)
          html += ReceiptFormatter.WrapTextWithFontNoExtra(fonts[1], LocalizeDigits(Info.TelText));
        if (Info.Tel == 2 && Info.Address == 2)
          html += "";
        if (Info.Address == 2)
          html += ReceiptFormatter.WrapTextWithFontNoExtra(fonts[2], Info.AddressText);
        html += "";
      }
      return html;
    }
    #endregion
    #region Fish
    /// <summary>
    /// FishWidth is parsed with int.Parse, so a non-numeric setting throws; 6 is subtracted before
    /// use, so 80 becomes 74.
    /// </summary>
    private string PrintFish()
    {
      int fishWidth = int.Parse(Info.FishWidth);
      fishWidth -= 6;
      // Receipt fonts are entries 10 to 14, so Info.Fonts needs at least fifteen entries on this
      // path.
      Font[] fonts = new Font[]
      {
        Info.Fonts[10],
        Info.Fonts[11],
        Info.Fonts[12],
        Info.Fonts[13],
        Info.Fonts[14],
      };
      var c0 = "Voucher";
      var logoSize = Info.LogoSizeFish;
      // The same shared header overwrite as in PrintA4.
      InvoiceMiddleColumnNames[InvoiceMiddleColumnNames.Length - 1] = "تخفیف ردیف(" + displaySettings1.GetCurrency() + ")";
      var columnCount = InvoiceMiddleColumnNames.Length;

      var companyHtml = CreateCompanyHtml(fonts, logoSize);

      var lineHtml = displaySettings1.GetLineHtml();

      var columnCellAttributes = "";
      var titleCellAttributes = "";
      var rowCellAttributes = "";
      StringBuilder sb = new StringBuilder();
      sb.Append("");
      sb.Append("");
      sb.Append("" + lineHtml + "");
      sb.Append("");
      sb.Append("");
      sb.Append("");
      sb.Append("");
      sb.Append("");
      sb.Append("");
      sb.Append("");
      sb.Append("");
      sb.Append("");
      sb.Append("" + companyHtml + "");
      sb.Append("");
      // The reduced width is written as a value and also passed to FontToSizedString with
      // fonts[4].
      sb.Append("" + fishWidth + "" + ReceiptFormatter.FontToSizedString(fonts[4], fishWidth) + "");
      sb.Append("" + columnCount + "" + titleCellAttributes + "" + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], LocalizeDigits(FishMelk)) + "");
      sb.Append("");
      foreach (string column in InvoiceMiddleColumnNames)
      {
        sb.Append("" + columnCellAttributes + "" + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], LocalizeDigits(column)) + "");
      }
      sb.Append("");
      for (int row = 0; row < InvoiceProducts.GetLength(0); row++)
      {
        sb.Append("");
        for (int col = 0; col < InvoiceProducts.GetLength(1); col++)
        {
          string value = InvoiceProducts[row, col];
          if (col == 3)
          {
            double myNumber = double.Parse(InvoiceProducts[row, col], CultureInfo.InvariantCulture);
            value = LocalizeNumber(ValdaLor.Code.Utils.ToNumberString(myNumber, false, Info));
          }
          else if (col == 4)
          {
            double myNumber = double.Parse(InvoiceProducts[row, col], CultureInfo.InvariantCulture);
            value = LocalizeNumber(ValdaLor.Code.Utils.ToNumberString(myNumber, true, Info));
          }
          // Unlike PrintA4, each product cell is wrapped in fonts[4] and carries
          // rowCellAttributes.
          sb.Append("" + rowCellAttributes + "" + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[4], LocalizeDigits(value)) + "");
        }
        sb.Append("");
      }
      // The closing row follows the same rule as in PrintA4: the label spans the columns not taken
      // by non-empty value cells.
      if (InvoiceOtherLastRow != null)
      {
        int filledCount = 0;
        for (int i = 1; i < InvoiceOtherLastRow.Length; i++)
        {
          if (InvoiceOtherLastRow[i] != "")
            filledCount++;
        }
        if (columnCount - filledCount > 0)
        {
          sb.Append("" + (columnCount - filledCount) + "" + columnCellAttributes + "" + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], LocalizeDigits(InvoiceOtherLastRow[0])) + "");
          for (int i = 1; i < InvoiceOtherLastRow.Length; i++)
          {
            if (InvoiceOtherLastRow[i] != "")
            {
              var cellText = InvoiceOtherLastRow[i];
              if (i == 1)
              {
                double myNumber = double.Parse(InvoiceOtherLastRow[i], CultureInfo.InvariantCulture);
                cellText = LocalizeNumber(ValdaLor.Code.Utils.ToNumberString(myNumber, false, Info));
              }
              else if (i == 2)
              {
                double myNumber = double.Parse(InvoiceOtherLastRow[i], CultureInfo.InvariantCulture);
                cellText = LocalizeNumber(ValdaLor.Code.Utils.ToNumberString(myNumber, true, Info));
              }
              sb.Append("" + columnCellAttributes + "" + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[3], LocalizeDigits(cellText)) + "");
            }
          }
          sb.Append("");
        }
      }
      sb.Append("");
      if (Info.Tel == 3 || Info.Address == 3)
      {
        string head = "";
        if (Info.Tel == 3)
          head = head + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[1], LocalizeDigits(Info.TelText)) + "";
        if (Info.Address == 3)
          head = head + ReceiptFormatter.WrapTextWithFontNoExtra(fonts[2], Info.AddressText) + "";
        sb.Append("");
        sb.Append("" + head + "");
        sb.Append("");
      }
      // Here the date block comes after the footer, the time is written before the date, and the
      // colour is emitted only when PrintDate is 2.
      if (Info.PrintDate == 2)
      {
        var dateColor = "Gainsboro";
        if (Info.PrintDateColor == 1)
          dateColor = "SlateGray";
        sb.Append("" + dateColor + "" + c0 + "");
        sb.Append("");
        sb.Append("" + LocalizeDigits(DateTime.Now.ToString("hh:mm")) + "" + LocalizeDigits(FormatDate(DateTime.Today)));
        sb.Append("");
      }
      // c0 is fixed at "Voucher" on this path; it is appended again ahead of the software name at
      // the end.
      sb.Append("" + c0 + "");
      sb.Append("");
      sb.Append("" + ValdaLor.Code.Spec.SoftwareNameFaReport + "");
      sb.Append("");
      sb.Append("");
      sb.Append("");
      return sb.ToString();
    }
    #endregion

    private void tabControl1_FormClosed(object sender, FormClosedEventArgs e)
    {
      ValdaLor.Code.Pattern.ReadDB();
      ValdaLor.Code.Utils.ReadDisplayInfo();
      ((EasyPassword.MainForm)this.Parent.Parent).SetBackground();
    }


    /// <summary>
    /// This is the FormClosed handler wired in the designer. The saved settings are read anew and
    /// the main window's background, toolbar icons and font are refreshed to reflect them.
    /// </summary>
    private void MainSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      ValdaLor.Code.Utils.ReadDisplayInfo();
      Launcher.Program.MainWindow.SetBackground();
      Launcher.Program.MainWindow.SetToolbarImageSize();
      Launcher.Program.MainWindow.SetSoftwareFont();
    }
  }
}
