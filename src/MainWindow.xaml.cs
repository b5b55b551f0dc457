/*
 * Plays one fixed media file in one of two ways: through the MediaElement, which the Play and
 * Pause buttons and the speed, volume and time sliders control, or through a new MediaPlayer whose
 * video is painted into an image. The MediaPlayer button stops, closes and hides the MediaElement
 * before starting that second route.
 */
namespace media {
  using System;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Media;
  
  public partial class MainWindow : System.Windows.Window {
    public MainWindow() {
      InitializeComponent();
    }
    private void Window_Loaded(object sender, RoutedEventArgs e) {
      mediaElementVideo.Source = new Uri(@"c:\mytemp\luento1.mp3", UriKind.Absolute);
    }
    private void buttonPlay_Click(object sender, RoutedEventArgs e) {
      mediaElementVideo.Play();
    }
    private void buttonPause_Click(object sender, RoutedEventArgs e) {
      mediaElementVideo.Pause();
    }
    // The player that the MediaPlayer button started last, closed before the next one opens.
    private System.Windows.Media.MediaPlayer MediaPlayer;
    /// <summary>
    /// Closes any earlier MediaPlayer first, so repeated clicks leave only the newest one open.
    /// </summary>
    private void buttonMediaplayer_Click(object sender, RoutedEventArgs e) {
      mediaElementVideo.Stop();
      mediaElementVideo.Close();
      mediaElementVideo.Visibility = System.Windows.Visibility.Collapsed;
      if (MediaPlayer != null) MediaPlayer.Close();
      MediaPlayer = new System.Windows.Media.MediaPlayer();
      MediaPlayer.Open(new Uri(@"c:\mytemp\luento1.mp3", UriKind.Absolute));
      System.Windows.Media.VideoDrawing Drawing = new System.Windows.Media.VideoDrawing();
      Drawing.Rect = new Rect(0, 0, 960, 540);
      Drawing.Player = MediaPlayer;
      MediaPlayer.Play();
      System.Windows.Media.DrawingImage DrawingImage = new System.Windows.Media.DrawingImage(Drawing);
      DrawingImage.Freeze();
      video.Source = DrawingImage;
    }
    private void mediaElementVideo_MediaOpened(object sender, RoutedEventArgs e) {
      // The time slider counts milliseconds, the unit time_ValueChanged reads back. The slider
      // values for volume and speed are applied here because they may have changed before the
      // media opened.
      time.Maximum = mediaElementVideo.NaturalDuration.TimeSpan.TotalMilliseconds;
      mediaElementVideo.Volume = volume.Value;
      mediaElementVideo.SpeedRatio = speed.Value;
    }
    private void speed_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
      // ValueChanged can fire while InitializeComponent is still setting slider values, before
      // this field is assigned.
      if (mediaElementVideo != null) mediaElementVideo.SpeedRatio = speed.Value;
    }
    private void volume_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
      if (mediaElementVideo != null) mediaElementVideo.Volume = volume.Value;
    }
    private void time_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
      // The cast drops any fraction, so a value of 1234.9 seeks to 1234 ms.
      int milliseconds = (int) time.Value;
      mediaElementVideo.Position = new TimeSpan(0, 0, 0, 0, milliseconds);
    }
  }
}
