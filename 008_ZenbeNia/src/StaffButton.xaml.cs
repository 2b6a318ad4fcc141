/*
 * A button that shows a staff member's full name and either their picture or a placeholder, and
 * keeps that member for later use.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia
{

	public partial class StaffButton : Button
	{
		public StaffButton()
		{
			this.InitializeComponent();
		}

		public StaffButton(StaffMember member)
		{
			this.InitializeComponent();
			this.Member = member;
			this.tbName.Text = member.FullName;

			// A null or empty picture shows the placeholder instead, so only one of the two
			// elements is ever visible.
			if (!String.IsNullOrEmpty(member.Picture))
			{
				this.ciPicture.ImageUrl = member.Picture;
				this.ciPicture.Visibility = Visibility.Visible;
				this.pathNoPicture.Visibility = Visibility.Collapsed;
			}
			else
			{
				this.ciPicture.Visibility = Visibility.Collapsed;
				this.pathNoPicture.Visibility = Visibility.Visible;
			}
		}

		public StaffMember Member { get; set; }
	}

}
