/*
 * Checks UserAuthorizationManager.CheckPermission against RuntimePermissionManager.Granted and the
 * one-shot UserAuthExplainResult. For known types the answer reaches the callback only after a
 * Host.Step, and each type checks its own Android permission string. An unknown type answers true
 * at once.
 */
using System.Collections.Generic;
using Brarovik.Plugins;
using jp.brarovik.app;
using UnityEngine;
using Xunit;

namespace Tests.Brarovik
{
    /// <summary>Android permission checks through the jp.brarovik.app permission classes.</summary>
    public class UserAuthorizationTests
    {
        readonly List<bool> answers = new List<bool>();

        public UserAuthorizationTests()
        {
            Host.Reset();
            // Granted is static, so it is emptied before every test.
            RuntimePermissionManager.Granted.Clear();
        }

        [Fact]
        public void DeviceAnswerReachesCompleteOnTheNextFrame()
        {
            RuntimePermissionManager.Granted.Add("android.permission.CAMERA");
            UserAuthorizationManager.CheckPermission(UserAuthType.Camera, answers.Add, null);
            Assert.Empty(answers);
            Host.Step();
            Assert.Equal(new[] { true }, answers);
        }

        [Fact]
        public void EachTypeAsksItsOwnPermission()
        {
            RuntimePermissionManager.Granted.Add("android.permission.ACCESS_COARSE_LOCATION");
            UserAuthorizationManager.CheckPermission(UserAuthType.Location, answers.Add, null);
            UserAuthorizationManager.CheckPermission(UserAuthType.LocationCoarse, answers.Add, null);
            Host.Step();
            // Location is refused even though coarse location is granted, so it checks a different
            // permission than LocationCoarse.
            Assert.Equal(new[] { false, true }, answers);

            // An unknown enum value answers true in the same call, with no frame step.
            UserAuthorizationManager.CheckPermission((UserAuthType)99, answers.Add, null);
            Assert.Equal(new[] { false, true, true }, answers);
        }

        [Fact]
        public void ExplainResultActsOnce()
        {
            var acts = new List<string>();
            var result = new UserAuthExplainResult(() => acts.Add("request"), () => acts.Add("cancel"));
            result.Request();
            result.Cancel();
            result.Request();
            var cancelled = new UserAuthExplainResult(() => acts.Add("request"), () => acts.Add("cancel"));
            cancelled.Cancel();
            cancelled.Request();
            // Whichever of Request or Cancel runs first wins, and every later call on that result
            // does nothing.
            Assert.Equal(new[] { "request", "cancel" }, acts);
        }
    }
}
