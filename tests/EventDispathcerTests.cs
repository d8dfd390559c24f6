/*
 * xUnit facts pin the dispatcher's behaviour: every callback under a name gets the EventArg with
 * its name, param and the target given to CallEvent. Removal drops one delegate, CleanEvent
 * empties a name without blocking later adds, and unknown names do nothing. Each fact builds its
 * own dispatcher, so no state carries over.
 */
using System.Collections.Generic;
using UEventDispathcer;
using Xunit;

public class EventDispathcerTests
{
    //注册并调用：同名的每个回调都收到事件名、参数和目标
    [Fact]
    public void CallEventRunsEveryCallbackWithNameParamAndTarget()
    {
        var dispathcer = new EventDispathcer();
        var received = new List<EventArg>();
        dispathcer.AddEventListener("hit", e => received.Add(e));
        dispathcer.AddEventListener("hit", e => received.Add(e));
        // A fresh object lets Assert.Same prove that the exact target passed in lands in
        // eventTarget.
        var target = new object();

        dispathcer.CallEvent(new EventArg("hit", 5), target);

        Assert.Equal(2, received.Count);
        Assert.All(received, e =>
        {
            Assert.Equal("hit", e.eventName);
            Assert.Equal(5, e.eventParam);
            Assert.Same(target, e.eventTarget);
        });
    }

    //注销：只移除那一个回调
    [Fact]
    public void RemoveEventlistennerRemovesOnlyThatCallback()
    {
        var dispathcer = new EventDispathcer();
        var calls = new List<string>();
        // Removal needs this same instance; a separately written lambda would be a different
        // delegate.
        EventListener.EventListenerDelegate first = e => calls.Add("first");
        dispathcer.AddEventListener("hit", first);
        dispathcer.AddEventListener("hit", e => calls.Add("second"));

        dispathcer.RemoveEventlistenner("hit", first);
        dispathcer.CallEvent(new EventArg("hit", null), null);

        Assert.Equal(new[] { "second" }, calls);
    }

    //清除：同名回调全部清掉，再添加的回调照常运行
    [Fact]
    public void CleanEventDropsEveryCallbackAndAllowsAddingAgain()
    {
        var dispathcer = new EventDispathcer();
        var calls = new List<string>();
        dispathcer.AddEventListener("hit", e => calls.Add("old"));
        dispathcer.AddEventListener("hit", e => calls.Add("old"));

        dispathcer.CleanEvent("hit");
        // This call must run nothing, or "old" would show up in calls.
        dispathcer.CallEvent(new EventArg("hit", null), null);
        dispathcer.AddEventListener("hit", e => calls.Add("new"));
        dispathcer.CallEvent(new EventArg("hit", null), null);

        Assert.Equal(new[] { "new" }, calls);
    }

    //规则：无监听的事件名、未注册的注销与清除、事件名互不影响
    [Fact]
    public void UnknownNamesDoNothingAndNamesStayApart()
    {
        var dispathcer = new EventDispathcer();
        var calls = new List<string>();

        var unheard = new EventArg("none", null);
        dispathcer.CallEvent(unheard, new object());
        // With no listeners, CallEvent is expected to leave eventTarget unset.
        Assert.Null(unheard.eventTarget);

        // A never-added callback under an unused name is expected not to throw.
        dispathcer.RemoveEventlistenner("none", e => calls.Add("none"));
        dispathcer.CleanEvent("none");

        dispathcer.AddEventListener("hit", e => calls.Add("hit"));
        dispathcer.AddEventListener("miss", e => calls.Add("miss"));
        // Only "hit" is raised, so a "miss" entry would mean names leak into each other.
        dispathcer.CallEvent(new EventArg("hit", null), null);

        Assert.Equal(new[] { "hit" }, calls);
    }
}
