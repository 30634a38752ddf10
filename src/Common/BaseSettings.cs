/*
 * The base every settings model shares: the host's JSON settings file, plus change notification. A changed value is
 * announced with the property's name and the file is saved at once.
 */
using ff14bot.Helpers;
using Pririnix.Models;
using System.ComponentModel;

namespace Pririnix.Common
{
    public abstract class BaseSettings : JsonSettings, INotifyPropertyChanged
    {
        protected BaseSettings(string path) : base(path) { }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChangedEvent(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            Save();
        }

        protected void OnSettingChanged(SettingNames name) => RaisePropertyChangedEvent(name.ToString());
    }
}
