/*
 * Turns button flags from an InputManager into changes of the GameManager's integer game state,
 * once per Update call. Update runs a chain of separate if blocks in a fixed order, so a state set
 * early in a call is seen by later blocks in the same call. Each accepted press therefore clears
 * its flag, so it cannot also act on the new state. All menus share one currentSelection index,
 * kept in range by MenuLRCycle. Course choice, trial locks, the photo index and music requests go
 * through static fields on CourseManagerStatic, GameManagerStatic and SoundManagerStatic.
 */
using Microsoft.Xna.Framework;

namespace AGameAboutMyCat{
    class MenuManager{
        public int currentMenu = 0;
        /// <summary>
        /// Index into whichever list the current state shows; it is reset to 0 on most returns to
        /// the main menu so the cursor starts at the top.
        /// </summary>
        public int currentSelection = 0;
        /// <summary>
        /// Order must match the eeMenuMain values, because Update compares currentSelection against
        /// those enum casts to decide what A does.
        /// </summary>
        public string[] txtMainMenu = {
            "Litter Box Sledding",
            "Laser Pointer Cat Toy",
            "Photos of My Cat",
            "About My Cat",
            "Exit"
        };

        /// <summary>
        /// Index 0 opens the controls screens and indices 1 to 6 pick courses; Update tests these
        /// positions as literal numbers, so reordering this list changes which course each entry
        /// starts.
        /// </summary>
        public string[] txtCourseSelect = {
            "How To Play / Controls",
            "Happy Candy Mountain - Peak 1",
            "Happy Candy Mountain - Peak 2",
            "Happy Candy Mountain - Peak 3",
            "Mount Kittimanjaro - Peak 1",
            "Mount Kittimanjaro - Peak 2",
            "Mount Kittimanjaro - Peak 3"
        };

        public string txtAboutMyCat = "My cat is a very friendly cat.  She is a bit old in years but young" +
            "\nin spirit.  As you can see by the photos, one of her favorite games" +
            "\ninvolves attacking string with her flailing paws.  It gives me much" +
            "\njoy to share her antics with the rest of the world." +
            "\n\nOf all the pets that I have owned she is my 2nd favorite.  I had a" +
            "\npuppy as a child that is my favorite pet of all time.  My cat almost acts" +
            "\nlike a dog sometimes. She always likes to sleep next to a person and" +
            "\nalways likes attention.  Most cats in my experience are more shy" +
            "\nand do not like people all that much.  Not my cat." +
            "\n\nI do not have much more to talk about regarding my cat.  She is in" +
            "\nmany ways just a normal cat.  Hopefully because of this game I can" +
            "\nget more people to adopt cats because hey, there are a lot of really" +
            "\nnice cats out there that need loving homes.  Seriously, if you have" +
            "\nnever owned a cat before you should give one a chance.  That's all I" +
            "\nhave to say.  Ok bye.";
           
        
        /// <summary>
        /// Holds no setup; all fields start from their initializers.
        /// </summary>
        public MenuManager()
        {
            
        }

        
        public void Update(GameManager gameManager, InputManager inputManager)
        {
            // Start pauses only during active sledding and only when not already paused; clearing
            // startPressed here stops the pause block below from unpausing in this same call.
            if (gameManager.currentGameState == (int)eeGameStates.S_SledActive && inputManager.startPressed == true && gameManager.isPaused == false)
            {
                inputManager.startPressed = false;
                gameManager.isPaused = true;
            }

            if (gameManager.isPaused == true)
            {
                // X while paused quits to the main menu, resets the cursor and asks for song 0.
                if (inputManager.XPressed == true)
                {
                    inputManager.XPressed = false;
                    gameManager.currentGameState = (int)eeGameStates.MainMenu;
                    gameManager.isPaused = false;
                    currentSelection = 0;
                    SoundManagerStatic.playSongNow = true;
                    SoundManagerStatic.song2Play = 0;

                }

                if (inputManager.startPressed == true)
                {
                    inputManager.startPressed = false;
                    gameManager.isPaused = false;
                }
            }


            if (gameManager.currentGameState == (int)eeGameStates.MainMenu)
            {
                if (inputManager.upPressed == true)
                    currentSelection -= 1;

                if (inputManager.downPressed == true)
                    currentSelection += 1;

                MenuLRCycle(txtMainMenu.Length);

                // With showControlsOnce set, the first sled choice routes through the Controls and
                // HowToPlay screens; A is cleared afterwards so the Controls block further down
                // does not advance in this same call.
                if (currentSelection == (int)eeMenuMain.Litter_Box_Sledding && inputManager.APressed == true)
                {
                    if (GameManagerStatic.showControlsOnce == true)
                    {
                        gameManager.currentGameState = (int)eeGameStates.Controls;
                        
                    }
                    if (GameManagerStatic.showControlsOnce == false)
                    {
                        gameManager.currentGameState = (int)eeGameStates.CourseSelect;
                    }

                    inputManager.APressed = false;
                }



                if (currentSelection == (int)eeMenuMain.Laser_Pointer_Cat_Toy && inputManager.APressed == true)
                {
                    // Raw states 19, 17 and 18 are handled by the numbered blocks further down:
                    // laser toy, photos and about text.
                    gameManager.currentGameState = 19;
                    inputManager.APressed = false;
                }

                if (currentSelection == (int)eeMenuMain.Photos_of_My_Cat && inputManager.APressed == true)
                {
                    gameManager.currentGameState = 17;
                    inputManager.APressed = false;
                }


                if (currentSelection == (int)eeMenuMain.About_My_Cat && inputManager.APressed == true)
                {
                    gameManager.currentGameState = 18;
                    inputManager.APressed = false;
                }

                if (currentSelection == (int)eeMenuMain.Exit && inputManager.APressed == true)
                {
                    // Only raises exitGame; GameManager acts on it.
                    gameManager.exitGame = true;
                    inputManager.APressed = false;
                }
            }


            if (gameManager.currentGameState == (int)eeGameStates.S_WrapUp)
            {
                // A on the wrap-up screen restarts the sled, keeping
                // CourseManagerStatic.currentCourse, so the same course is replayed.
                if (inputManager.APressed == true)
                {
                    gameManager.currentGameState = (int)eeGameStates.S_PrepareSled;
                    inputManager.APressed = false;
                }

                if (inputManager.BPressed == true)
                {
                    gameManager.currentGameState = (int)eeGameStates.MainMenu;
                    inputManager.BPressed = false;
                    SoundManagerStatic.playSongNow = true;
                    SoundManagerStatic.song2Play = 0;
                    currentSelection = 0;
                }
            }

            if (gameManager.currentGameState == (int)eeGameStates.SaveLoadError)
            {
                // A dismisses the error and sets savingEnabled to false, so saving stays off after
                // this choice.
                if (inputManager.APressed == true)
                {
                    inputManager.APressed = false;
                    gameManager.currentGameState = (int)eeGameStates.MainMenu;
                    GameManagerStatic.savingEnabled = false;
                }
            }
           

            if (gameManager.currentGameState == (int)eeGameStates.CourseSelect)
            {
                if (inputManager.upPressed == true)
                {
                    currentSelection -= 1;
                }
                if (inputManager.downPressed == true)
                {
                    currentSelection += 1;
                }
                // Wraps across the seven entries, so moving up from 0 gives -1 and becomes 6.
                MenuLRCycle(txtCourseSelect.Length);

                // A on entry 0 moves to Controls, but A is not cleared until below, before the
                // Controls block runs, so one press moves only one screen.
                if (currentSelection == 0 && inputManager.APressed == true)
                {
                    gameManager.currentGameState = (int)eeGameStates.Controls;
                    
                }

                if (currentSelection == 1 && inputManager.APressed == true)
                {
                    CourseManagerStatic.currentCourse = (int)eeCourses.HCM1;
                    gameManager.currentGameState = (int)eeGameStates.S_PrepareSled; //Happy Candy Mountain - 1
                }

                // Entries 2, 3, 5 and 6 need isTrial to be false; in trial only peaks HCM1 and MK1
                // start, and A on a locked entry does nothing.
                if (currentSelection == 2 && inputManager.APressed == true &&  GameManagerStatic.isTrial == false)
                {
                    CourseManagerStatic.currentCourse = (int)eeCourses.HCM2;
                    gameManager.currentGameState = (int)eeGameStates.S_PrepareSled; //Happy Candy Mountain - 2
                }

                if (currentSelection == 3 && inputManager.APressed == true && GameManagerStatic.isTrial == false)
                {
                    CourseManagerStatic.currentCourse = (int)eeCourses.HCM3;
                    gameManager.currentGameState = (int)eeGameStates.S_PrepareSled; //Happy Candy Mountain - 3
                }

                if (currentSelection == 4 && inputManager.APressed == true)
                {
                    CourseManagerStatic.currentCourse = (int)eeCourses.MK1;
                    gameManager.currentGameState = (int)eeGameStates.S_PrepareSled; //Mount Kittimanjaro - 1
                }

                if (currentSelection == 5 && inputManager.APressed == true && GameManagerStatic.isTrial == false)
                {
                    CourseManagerStatic.currentCourse = (int)eeCourses.MK2;
                    gameManager.currentGameState = (int)eeGameStates.S_PrepareSled; //Mount Kittimanjaro - 2
                }

                if (currentSelection == 6 && inputManager.APressed == true && GameManagerStatic.isTrial == false)
                {
                    CourseManagerStatic.currentCourse = (int)eeCourses.MK3;
                    gameManager.currentGameState = (int)eeGameStates.S_PrepareSled; //Mount Kittimanjaro - 3
                }

                // Clears A on every call in this state, whether or not it was used, so a press on
                // a locked course is thrown away rather than kept for a later screen.
                inputManager.APressed = false;

                if (inputManager.BPressed == true)
                {
                    currentSelection = 0;
                    inputManager.BPressed = false;
                    gameManager.currentGameState = (int)eeGameStates.MainMenu;
                }

            }

            if (gameManager.currentGameState == 17)
            {
                if (inputManager.leftPressed == true)
                {
                    inputManager.leftPressed = false;
                    // Keeps currentPhoto in 0 to 6: pressing left at 0 gives -1, which wraps to 6.
                    if (GameManagerStatic.currentPhoto >= 0)
                    {
                        GameManagerStatic.currentPhoto -= 1;
                    }
                    if (GameManagerStatic.currentPhoto < 0)
                    {
                        GameManagerStatic.currentPhoto = 6;
                    }
                }
                if (inputManager.rightPressed == true)
                {
                    inputManager.rightPressed = false;
                    // Pressing right at 6 gives 7, which wraps to 0.
                    if (GameManagerStatic.currentPhoto <= 6)
                    {
                        GameManagerStatic.currentPhoto += 1;
                    }
                    if (GameManagerStatic.currentPhoto > 6)
                    {
                        GameManagerStatic.currentPhoto = 0;
                    }
                }

                if (inputManager.BPressed == true)
                {
                    inputManager.BPressed = false;
                    // Leaving the photos resets the index so the next visit starts at the first
                    // photo.
                    GameManagerStatic.currentPhoto = 0;
                    gameManager.currentGameState = (int)eeGameStates.MainMenu;
                }

            }

            if (gameManager.currentGameState == 18)
            {
                if (inputManager.BPressed == true)
                {
                    gameManager.currentGameState = (int)eeGameStates.MainMenu;
                    // Leaving the about screen resets aboutMyCatUD to 0.
                    GameManagerStatic.aboutMyCatUD = 0;
                }
            }

            if (gameManager.currentGameState == 19)
            {
                if (inputManager.APressed == true)
                {
                    inputManager.APressed = false;
                    // A on the laser toy screen moves to PrepareLevel; a later B in LevelActive
                    // returns to the main menu.
                    gameManager.currentGameState = (int)eeGameStates.PrepareLevel;
                }
            }
            

            if (gameManager.currentGameState == (int)eeGameStates.Controls)
            {
                if (inputManager.APressed == true)
                {
                    gameManager.currentGameState = (int)eeGameStates.HowToPlay;
                    inputManager.APressed = false;
                }
            }

            if (gameManager.currentGameState == (int)eeGameStates.HowToPlay)
            {
                if (inputManager.APressed == true)
                {
                    // The false test must come before the true test: the true branch clears
                    // showControlsOnce, and in the other order both branches would run on one
                    // press.
                    if (GameManagerStatic.showControlsOnce == false)
                    {
                        gameManager.currentGameState = (int)eeGameStates.CourseSelect;
                    }
                    if (GameManagerStatic.showControlsOnce == true)
                    {
                        // On the first pass from the main menu, HowToPlay starts course MK1
                        // directly instead of showing course select, and clears the flag so later
                        // passes go back to course select.
                        gameManager.currentGameState = (int)eeGameStates.S_PrepareSled;
                        CourseManagerStatic.currentCourse = (int)eeCourses.MK1;
                        GameManagerStatic.showControlsOnce = false;
                    }

                    inputManager.APressed = false;
                }
            }


            if (gameManager.currentGameState == (int)eeGameStates.LevelActive)
            {
                if (inputManager.BPressed == true)
                {
                    inputManager.BPressed = false;
                    gameManager.currentGameState = (int)eeGameStates.MainMenu;
                }
            }
   
        }

        //######################################################
        // HELPER METHODS
        //######################################################
        void MenuLRCycle(int numElements)
        {
            // Wraps the index: with 5 entries, 5 becomes 0 and -1 becomes 4.
            if (currentSelection > numElements - 1)
                currentSelection = 0;

            if (currentSelection < 0)
                currentSelection = numElements - 1;
        }

        void MenuLRNOCycle(int numElements)
        {
            // Clamps instead of wrapping: with 5 entries, 5 stays at 4 and -1 stays at 0.
            if (currentSelection > numElements - 1)
                currentSelection = numElements - 1;

            if (currentSelection < 0)
                currentSelection = 0;
        }



    }//MenuManager
}
