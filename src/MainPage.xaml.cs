using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace TileSample
{
	//
	// Simple tile sample. Just some basic stuff here, see the MSDN page on tile stuff
	//    http://msdn.microsoft.com/en-us/library/hh202958(v=VS.92).aspx  (this is a basic tile page)
	//    http://msdn.microsoft.com/en-us/library/hh202967(v=VS.92).aspx  (a more advanced page)
	//
	//    http://msdn.microsoft.com/en-us/library/hh202949(v=VS.92).aspx  (for cycle tiles - flip scrolling display)
	//
	public partial class MainPage : PhoneApplicationPage
	{
		public MainPage()
		{
			InitializeComponent();
		}

		//
		// Check box to create or delete the tile
		//
		private void checkBoxTile_Checked(object sender, RoutedEventArgs e)
		{
			// If the tile isn't present, create it
			var tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("TileID=2"));

			// OnNavigatedTo sets IsChecked to true when the tile already exists, and that raises
			// this handler. The null check keeps it from creating a second tile with the same URI.
			if (tile == null)
			{
				// Use a StandardTileData; fill a bunch of items in with values
				var tileData = new StandardTileData
				{
					BackgroundImage = new Uri("Red.jpg", UriKind.Relative),
					Title = "Secondary Tile",
					Count = 12,
					BackTitle = "Back of Tile",
					BackContent = "Welcome to the back of the tile",
					BackBackgroundImage = new Uri("Blue.jpg", UriKind.Relative)
				};

				// Create the tile and pin it to Start. This will cause a navigation to Start and a deactivation of our application.
				ShellTile.Create(new Uri("/MainPage.xaml?TileID=2", UriKind.Relative), tileData);
			}
		}

		/// <summary>
		/// This also runs when OnNavigatedTo finds no tile and unchecks the box. In that case the
		/// lookup returns null and nothing is deleted.
		/// </summary>
		private void checkBoxTile_Unchecked(object sender, RoutedEventArgs e)
		{
			// If the tile is present, delete it
			var tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("TileID=2"));

			if (tile != null)
			{
				tile.Delete();
			}
		}

		//
		// Manage the tile, based on the text fields filled in by the user
		//
		private void buttonTitle_Click(object sender, RoutedEventArgs e)
		{
			// The tile is looked up on every click rather than kept, since it can be unpinned from
			// Start while the page is not shown. Every lookup matches "TileID=2", the query string
			// passed to ShellTile.Create, so the two must stay in step.
			var tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("TileID=2"));

			if (tile != null)
			{
				// Update changes only the property set here; the tile's other values stay as they
				// were.
				var tileData = new StandardTileData
				{
					Title = textBoxTitle.Text,
				};

				tile.Update(tileData);
			}
		}

		private void buttonBackGround_Click(object sender, RoutedEventArgs e)
		{
			var tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("TileID=2"));

			if (tile != null)
			{
				var tileData = new StandardTileData
				{
					BackgroundImage = new Uri(textBoxBackGround.Text, UriKind.RelativeOrAbsolute)
				};

				tile.Update(tileData);
			}
		}

		private void buttonCount_Click(object sender, RoutedEventArgs e)
		{
			var tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("TileID=2"));

			if (tile != null)
			{
				int count;
				// Text that is not a whole number leaves the count unchanged and sends no update.
				if (!int.TryParse(textBoxCount.Text, out count))
					return;

				var tileData = new StandardTileData
				{
					Count = count
				};

				tile.Update(tileData);
			}
		}

		private void buttonBackTitle_Click(object sender, RoutedEventArgs e)
		{
			var tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("TileID=2"));

			if (tile != null)
			{
				var tileData = new StandardTileData
				{
					BackTitle = textBoxBackTitle.Text
				};

				tile.Update(tileData);
			}
		}

		private void buttonBackBackGround_Click(object sender, RoutedEventArgs e)
		{
			var tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("TileID=2"));

			if (tile != null)
			{
				var tileData = new StandardTileData
				{
					BackBackgroundImage = new Uri(textBoxBackBackGround.Text, UriKind.RelativeOrAbsolute)
				};

				tile.Update(tileData);
			}
		}

		private void buttonBackContent_Click(object sender, RoutedEventArgs e)
		{
			var tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("TileID=2"));

			if (tile != null)
			{
				var tileData = new StandardTileData
				{
					BackContent = textBoxBackContent.Text
				};

				tile.Update(tileData);
			}
		}

		//
		// When the page is shown, reflect whether the secondary tile is pinned
		//
		protected override void OnNavigatedTo(NavigationEventArgs e)
		{
			// Setting IsChecked below raises Checked or Unchecked when the value changes, so those
			// handlers must cope with a tile that is already in the matching state.
			base.OnNavigatedTo(e);

			// Check to see if the tile "TileID" is present.
			var tile = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("TileID=2"));

			// And set the check box as Checked accordingly
			checkBoxTile.IsChecked = tile != null;
		}
	}
}
