/*
 * Defines two direction values, horizontal and vertical, for choosing an axis.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace ZenbeNia.Windows.Controls
{
	public enum AnimatedContentControlDirection
	{
		Horizontal,
		Vertical
	}
}
