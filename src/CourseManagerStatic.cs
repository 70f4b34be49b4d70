using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace AGameAboutMyCat
{
    public static class CourseManagerStatic
    {
        public static int currentCourse = (int)eeCourses.MK1; // 0 , 1 , 2 are for Happy Candy Mountain; 3 , 4 , 5 are for Mount Kittimanjaro

        public static int numSections = 1280;

        public static int sectionSlice = 10;


        /// <summary>
        /// Rows are course IDs and columns are bronze, silver and gold thresholds. The HUD shows
        /// the med arrays below instead, so edit both to keep them equal.
        /// </summary>
        public static int[,] med2DArray = 
        {
            {25000, 30000, 45000},  //Hcm peak 1
            {25000, 30000, 45000},  //hcm peak 2
            {30000, 35000, 45000},  //Hcm peak 3
            {35000, 45000, 55000},  //MK peak 1
            {30000, 40000, 50000},  //mk peak 2
            {30000, 35000, 45000}   //mk peak 3
        };

        public static int[] highscores = new int[6];
        
        public static int[] medHCM1 = { 25000, 30000, 45000 }; //Happy Candy Mountain Peak 1
        public static int[] medHCM2 = { 25000, 30000, 45000 }; //Happy Candy Mountain Peak 2
        public static int[] medHCM3 = { 30000, 35000, 45000 }; //Happy Candy Mountain Peak 3
        public static int[] medMK1 = { 35000, 45000, 55000 }; //Mount Kittimanjaro Peak 1
        public static int[] medMK2 = { 30000, 40000, 50000 }; //Mount Kittimanjaro Peak 2
        public static int[] medMK3 = { 30000, 35000, 45000 }; //Mount Kittimanjaro Peak 3

        /// <summary>
        /// Thresholds are tested lowest first, so the last one passed wins: 3 bronze, 2 silver, 1
        /// gold, 0 none. Course 3 with 46000 passes 35000 and 45000 but not 55000, giving 2.
        /// courseID must be 0 to 5.
        /// </summary>
        public static int GetMedalType(int courseID)
        {
            int medalType = 0; // 3 bronze , 2 silver , 1 gold

            if (highscores[courseID] >= med2DArray[courseID, 0]) 
            {
                medalType = 3;          
            }

            if (highscores[courseID] >= med2DArray[courseID, 1]) 
            {
                medalType = 2;
            }

            if (highscores[courseID] >= med2DArray[courseID, 2])
            {
                medalType = 1;
            }

            return medalType;
        }

        public static bool highScoreYay = false;
        public static int iceToDraw = 0;
       
       


    }//Class
}//Namespace
