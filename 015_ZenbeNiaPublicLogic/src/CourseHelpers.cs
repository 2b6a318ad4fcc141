/*
 * Maps sale items to one of four course flags, and from there to a display name and a sort key.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Logic
{
	public static class CourseHelpers
	{
		public static SaleItemSettings? GetItemCourse(SaleItem item)
		{
			// Flags are checked from Course1 upward, so an item carrying both Course2 and Course3
			// counts as Course2. An item with no course flag returns null.
			if (item.GetSetting(SaleItemSettings.Course1))
			{
				return SaleItemSettings.Course1;
			}

			if (item.GetSetting(SaleItemSettings.Course2))
			{
				return SaleItemSettings.Course2;
			}

			if (item.GetSetting(SaleItemSettings.Course3))
			{
				return SaleItemSettings.Course3;
			}

			if (item.GetSetting(SaleItemSettings.Course4))
			{
				return SaleItemSettings.Course4;
			}

			return null;
		}

		public static string GetItemCourseName(this CourseConfig courseNames, SaleItemSettings itemCourse)
		{
			switch (itemCourse)
			{
				case SaleItemSettings.Course1:
					// A null config or an unset name falls back to the CourseConfig default for
					// that course.
					return courseNames?.Course1 ?? CourseConfig.DefaultCourse1;

				case SaleItemSettings.Course2:
					return courseNames?.Course2 ?? CourseConfig.DefaultCourse2;

				case SaleItemSettings.Course3:
					return courseNames?.Course3 ?? CourseConfig.DefaultCourse3;

				case SaleItemSettings.Course4:
					return courseNames?.Course4 ?? CourseConfig.DefaultCourse4;

				default:
					// Any setting that is not a course flag gets an empty name.
					return "";
			}
		}

		public static bool HasCourseItems(this IEnumerable<SaleItem> printItems)
		{
			return printItems.Any(item => item.GetSetting(SaleItemSettings.Course1)
				|| item.GetSetting(SaleItemSettings.Course2)
				|| item.GetSetting(SaleItemSettings.Course3)
				|| item.GetSetting(SaleItemSettings.Course4));
		}

		public static int GetCourseSortOrder(SaleItemSettings? course)
		{
			// No course, or a non-course setting, returns 500 so those items sort after courses 1
			// to 4.
			if (!course.HasValue)
				return 500;

			switch (course.Value)
			{
				case SaleItemSettings.Course1:
					return 1;

				case SaleItemSettings.Course2:
					return 2;

				case SaleItemSettings.Course3:
					return 3;

				case SaleItemSettings.Course4:
					return 4;

				default:
					return 500;
			}
		}
	}
}
