/*
 * Wraps one account as a host plugin. The constructor builds the working FrmRaovatNet form and the
 * FrmTemplate wrapper around it, and Start, Stop and ResetCount are passed on to the working form.
 */
namespace Obsalin
{
    using System.Threading.Tasks;

    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmRaovatNet FrmPlugin;
        public readonly FrmTemplate FrmTemplate;

        public AppPlugin(Account account, dynamic frmMenu)
        {
            this.Account = account;
            this.FrmPlugin = new FrmRaovatNet(account, frmMenu);
            // Built after FrmPlugin because the wrapper needs that form.
            this.FrmTemplate = new FrmTemplate(account, frmMenu, this.FrmPlugin);
        }

        public string Name()
        {
            return this.Account.Code + Module1.DecodeString("郹", 1607831760) + this.Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return this.FrmTemplate;
        }

        public void Stop()
        {
            this.FrmPlugin.Close();
        }

        public void ResetCount()
        {
            this.FrmPlugin.ResetCount();
        }

        public async Task Start()
        {
            // Nothing is awaited, so Start runs synchronously and returns an already completed
            // task.
            this.FrmPlugin.Start();
        }
    }
}
