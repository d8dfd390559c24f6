/*
 * Holds one event name and a multicast delegate of callbacks. Calling invokes them in registration
 * order with the same argument, and clearing drops them all.
 */
namespace UEventDispathcer
{
    //事件监听器
    public class EventListener
    {
        //回调
        public delegate void EventListenerDelegate(EventArg _event);

        //事件名
        public string eventName;
        //回调方法
        private event EventListenerDelegate OnEvent;

        #region 方法


        //构造
        public EventListener(string _eventName)
        {
            eventName = _eventName;
        }

        //注册方法
        public void RegistDelegate(EventListenerDelegate callBack)
        {
            // Registering the same callback twice makes it run twice per call.
            OnEvent += callBack;
        }


        //取消事件
        public void UnregistDelegate(EventListenerDelegate callBack)
        {
            // -= removes only the last matching registration of the callback.
            if (OnEvent != null)
                OnEvent -= callBack;
        }

        //调用
        public void CallEvent(EventArg _event)
        {
            // The null check skips the call when no callbacks are registered.
            if (OnEvent != null)
                OnEvent(_event);
        }

        //清除
        public void ClearDelegates()
        {
            OnEvent = null;
        }
        #endregion

    }
}
