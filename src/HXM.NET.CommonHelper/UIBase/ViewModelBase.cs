/*
 * Gives view models change notification: a derived class calls RaisePropertyChanged with a
 * property name to notify every subscribed PropertyChanged handler.
 */
using System.ComponentModel;

namespace HXM.NET.CommonHelper.UIBase
{
    /// <summary>
    /// 视图模型基类：属性变更通知
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers, the null-conditional call does nothing; the name is passed on
            // unchecked.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
