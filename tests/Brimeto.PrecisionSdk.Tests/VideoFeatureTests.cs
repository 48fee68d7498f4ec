/*
 * Drives TestVideoFeature through the base class's Begin/End pairs for start, change and stop. It
 * checks that the callback and state object come back through the IAsyncResult and that the
 * overrides receive the very same parameter objects. It also checks that
 * VideoStreamingStateChanged fires only on a real change, that End rethrows an exception from
 * start, and that VideoUpdate reaches a subscriber added after an earlier raise.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Video;
using Xunit;

namespace Brimeto.PrecisionSdk.Tests
{
    public class VideoFeatureTests
    {
        [Fact]
        public void BeginAndEndStartVideoRunsStartWithTheParameters()
        {
            TestVideoFeature video = new TestVideoFeature();
            List<StreamingState> states = new List<StreamingState>();
            video.VideoStreamingStateChanged += (sender, e) => states.Add(e.StreamingState);
            IVideoCaptureParameter[] parameters = { new CaptureParameterVideoQuality(0.5) };
            object state = new object();
            IAsyncResult called = null;
            ManualResetEventSlim callbackDone = new ManualResetEventSlim();

            // The callback may run on another thread, so it only stores the result and signals the
            // event, and the assertions wait for that signal.
            IAsyncResult result = video.BeginStartVideo(parameters, r => { called = r; callbackDone.Set(); }, state);
            // End waits until StartVideo has run, so StartedWith and the state are set by the time
            // it returns.
            video.EndStartVideo(result);

            // The callback can still arrive after End returns, which is why the test waits up to
            // ten seconds for it.
            Assert.True(callbackDone.Wait(TimeSpan.FromSeconds(10)));
            Assert.Same(result, called);
            Assert.Same(state, result.AsyncState);
            Assert.Same(parameters, video.StartedWith);
            Assert.Equal(new[] { StreamingState.Started }, states);
            Assert.Same(CameraFeatureType.Video, video.FeatureType);

            // Both callback and state may be null.
            video.EndChangeVideo(video.BeginChangeVideo(parameters, null, null));
            video.EndStopVideo(video.BeginStopVideo(null, null));

            Assert.Same(parameters, video.ChangedWith);
            // Change does not touch the state, so only the start and stop transitions are
            // recorded.
            Assert.Equal(new[] { StreamingState.Started, StreamingState.Stopped }, states);
        }

        [Fact]
        public void SettingTheSameStateRaisesNoEvent()
        {
            TestVideoFeature video = new TestVideoFeature();
            int raised = 0;
            video.VideoStreamingStateChanged += (sender, e) => raised++;

            // A new feature is already Stopped, so stopping it again changes nothing and raises no
            // event.
            video.EndStopVideo(video.BeginStopVideo(null, null));

            Assert.Equal(0, raised);
        }

        [Fact]
        public void ExceptionOfStartVideoComesBackFromEnd()
        {
            TestVideoFeature video = new TestVideoFeature();
            video.StartFailure = new InvalidOperationException("no camera");

            IAsyncResult result = video.BeginStartVideo(new IVideoCaptureParameter[0], null, null);

            // End rethrows the same exception instance, not a wrapper.
            Assert.Same(video.StartFailure, Assert.Throws<InvalidOperationException>(() => video.EndStartVideo(result)));
            // The failed start never set the state, so it stays Stopped.
            Assert.Equal(StreamingState.Stopped, video.VideoStreamingState);
        }

        [Fact]
        public void VideoUpdateReachesItsSubscriber()
        {
            TestVideoFeature video = new TestVideoFeature();
            VideoStreamingUpdateEventArgs update = new VideoStreamingUpdateEventArgs();
            // Raising with no subscribers must not throw.
            video.RaiseVideoUpdate(update);
            object sender = null;
            VideoStreamingUpdateEventArgs received = null;
            video.VideoUpdate += (s, e) => { sender = s; received = e; };

            video.RaiseVideoUpdate(update);

            // The sender passed to the handler is the feature itself.
            Assert.Same(video, sender);
            Assert.Same(update, received);
        }
    }
}
