/*
 * Routes named events to callbacks. AddEventListener finds or creates an EventListener for a name
 * in dispathcerList and registers the callback on it. CallEvent looks up the listener by the
 * argument's name, writes the target onto the argument and invokes its callbacks. Lookup is a
 * linear scan by exact string equality, and remove, call and clean quietly do nothing for a name
 * that was never added.
 */
using System.Collections.Generic;


namespace UEventDispathcer
{
    //事件参数
    public class EventArg
    {
        public string eventName;
        public object eventParam;
        public object eventTarget;
        public EventArg(string name, object param)
        {
            eventName = name;
            eventParam = param;
        }
    }

    //事件派发器
    public class EventDispathcer
    {
        /// <summary>
        /// 添加事件监听器
        /// </summary>
        /// <param name="eventName"> 事件名 </param>
        /// <param name="eventDelegate"> 事件回调方法 </param>
        public void AddEventListener(string eventName, EventListener.EventListenerDelegate eventDelegate)
        {
            // Reusing an existing listener means a name added here gets only one entry, so every
            // callback for that name shares one delegate.
            EventListener listenner = GetListenner(eventName);
            if (listenner == null)
            {
                listenner = new EventListener(eventName);
                dispathcerList.Add(listenner);
            }

            listenner.RegistDelegate(eventDelegate);
        }

        //注销
        public void RemoveEventlistenner(string eventName, EventListener.EventListenerDelegate eventDelegate)
        {
            EventListener listenner = GetListenner(eventName);
            if (listenner != null)
                listenner.UnregistDelegate(eventDelegate);
        }

        /// <summary>
        /// Returns the first listener whose name matches exactly, or null when none does.
        /// </summary>
        private EventListener GetListenner(string eventName)
        {
            foreach (var item in dispathcerList)
            {
                if (item.eventName == eventName)
                    return item;
            }

            return null;
        }

        //调用
        public void CallEvent(EventArg arg, object target)
        {
            EventListener listenner = GetListenner(arg.eventName);
            if (listenner != null)
            {
                // The target is stored in the caller's EventArg, so reusing one argument
                // overwrites the earlier target; it is set only when a listener exists.
                arg.eventTarget = target;
                listenner.CallEvent(arg);
            }
        }

        //清除
        public void CleanEvent(string eventName)
        {
            EventListener listenner = GetListenner(eventName);
            if (listenner != null)
            {
                // The emptied listener stays in the list, so a later AddEventListener for this
                // name reuses it.
                listenner.ClearDelegates();
            }
        }

        //列表
        IList<EventListener> dispathcerList = new List<EventListener>();

    }
}
