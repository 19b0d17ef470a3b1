using System;
using Xamarin.Forms;

namespace Bridenex.MBoss
{
    /// <summary>
    /// A command that runs its action with the command parameter.
    /// </summary>
    public class RelayCommand : Command
    {
        public RelayCommand(Action<object> execute) : base(execute)
        {
        }
    }
}
