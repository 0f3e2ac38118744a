// Stand-ins for the PlayMaker and HOTween namespaces: xiangche1.cs imports them and uses nothing
// from them, so each holds one empty type only to make the namespace exist.
namespace HutongGames.PlayMaker { public static class PlayMakerStandIn { } }
namespace Holoville.HOTween { public static class HOTweenStandIn { } }
