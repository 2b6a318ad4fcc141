/*
 * Holds up to four course names, with static defaults for the first three courses, an empty
 * default for the fourth, and a Prompt constant.
 */
using System;

namespace ZenbeNia.Public.Model
{
	public class CourseConfig
	{
		public static readonly String DefaultCourse1 = "Entree";
		public static readonly String DefaultCourse2 = "Main";
		public static readonly String DefaultCourse3 = "Dessert";

		public static readonly String DefaultCourse4 = "";
		public static readonly String Prompt = "Prompt";

		public string Course1 { get; set; }

		public string Course2 { get; set; }

		public string Course3 { get; set; }

        public string Course4 { get; set; }
    }
}
