/*
 * Launch setup that pairs a CopybudgetProc transaction with its form.
 */
namespace Ice.Lib.App
{
    public class Launch : Ice.Lib.Framework.EpiBaseLaunch
    {
        protected override void InitializeLaunch()
        {
            lTrans = new Erp.UI.Proc.CopybudgetProc.Transaction(this);
            // Created after lTrans, which the form's constructor receives.
            lForm = new Erp.UI.Proc.CopybudgetProc.CopyBudgetProcForm(lTrans);
        }
    }
}
