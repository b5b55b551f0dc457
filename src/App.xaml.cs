namespace media {
  using System.Windows;
  
  public partial class App : System.Windows.Application {
  }
}
