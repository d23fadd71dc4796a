/*
 * Holds the form's shared state: the tab to open on load, the settings object the previews read,
 * and fixed sample invoice data (five headers, three product rows, a closing row and the FishMelk
 * label) that both preview builders render.
 */
namespace ValdaLor.Forms
{
  public partial class MainSettingsForm
  {
    int startPage;
    public ValdaLor.Code.DisplayInfo Info = new ValdaLor.Code.DisplayInfo();
    string[] InvoiceMiddleColumnNames = { "ردیف", "شرح", "مبلغ", "آدرس", "تعداد" };
    string[,] InvoiceProducts = new string[3, 5]
      {
        {
          "1",
          "Kh1",
          "Color1",
          "9,992,000",
          "6"
        },
        {
          "2",
          "Kh2",
          "Color2",
          "5,636,000",
          "9"
        },
        {
          "3",
          "Kh3",
          "Color3",
          "2,772,400",
          "5",
        }
      };
    string[] InvoiceOtherLastRow = {
                   "تاکید:هیچ کالایی پس گرفته نمی شود سال 91 end",
                   "",
                  "65,520" };
    string FishMelk = "کد اشتراک";
  }
}
