/*
 * Runs the game: Update polls the chosen gamepad, turns button edges into InputManager flags,
 * advances the integer state held by gameManager and, per state, moves the toy, bullets and
 * enemies or the sled physics and course timer, then plays requested music and sounds. Draw
 * renders that state but also does sled work: it finds the ground height under the screen centre,
 * applies jumps and landings and scores tricks, so sled play needs both passes every frame. Shared
 * data lives in these fields and in static holders such as GameManagerStatic and
 * InputManagerStatic. Saves go through a storage device picked on the start screen, driven by
 * static request flags.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Storage;

namespace AGameAboutMyCat
{
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Both pad snapshots start as reads of player one. Update copies current into previous
        /// before each new read, so the first frame compares two reads of the same pad and a button
        /// already held at start-up does not count as a fresh press.
        /// </summary>
        private GamePadState currGamePadState = GamePad.GetState(PlayerIndex.One);
        private GamePadState prevGamePadState = GamePad.GetState(PlayerIndex.One);
        private SpriteFont spriteFontBig = null;
        private Texture2D texColBall = null, texSnow = null;
        private Texture2D texSnowBox = null;

        SpriteBatch spriteBatch;
        Texture2D texCat = null;
        private Texture2D[] texToys = new Texture2D[2];
        Texture2D texCatW = null;
        private Texture2D texSwirl = null;
        GraphicsDeviceManager graphics;
        /// <summary>
        /// Offsets of two scrolling background layers. Draw moves the first 2 px and the second 1
        /// px left per frame and adds 1280 once a value passes -1280, so a copy drawn at offset and
        /// offset + 1280 always spans the 1280-wide screen. Example: -1282 becomes -2.
        /// </summary>
        private int scrollBackX = 0, scrollBackX2 = 0;
        Texture2D texBack = null;
        /// <summary>
        /// Update adds elapsedTime before overwriting it, so this total always lags one frame
        /// behind the real elapsed time.
        /// </summary>
        private float timeInc = 0f;
        Texture2D[] texBullets = new Texture2D[10];
        private Texture2D texCannon = null, texCatBox = null;
        Texture2D[] texEnemyArray = new Texture2D[10];
        CatManager catManager = new CatManager();
        EnemyManager enemyManager = new EnemyManager();
        WeaponManager weaponManager = new WeaponManager();
        /// <summary>
        /// Replaced with a fresh instance, built with the same arguments, each time a sled run is
        /// prepared, so no physics state carries over between runs.
        /// </summary>
        PhysicsObject physicsObject = new PhysicsObject(0, 25f);
        /// <summary>
        /// cback and catBack are rewritten every sled or level frame in Draw from sine waves of
        /// rotate; only their starting values come from here.
        /// </summary>
        private Color cback = new Color(1, 0, 1, .25f), catBack = new Color(.25f, .25f, .25f, .25f);
        private Color tback = new Color(0f, 1f, 1f, 1f);
        SpriteEffects catEffect = SpriteEffects.None;
        Color colorLerp = Color.Red;
        /// <summary>
        /// elapsedTime holds the last frame's length in seconds, set in Update and used by every
        /// timed update. colorP grows by 0.1 per menu frame and spins the menu cats.
        /// </summary>
        private float elapsedTime, moveSpeed = 5f, colorP = 0;
        private Texture2D texCatBack = null;
        Cannon cannon = new Cannon();
        /// <summary>
        /// Vertical phase of the menu cat spiral. Traced through Draw: it climbs 0.05 per frame
        /// from -20, and once above 20 it is set to -30 while burstUP is set false and then true
        /// again in the same frame, so it sweeps repeatedly from -30 up to just over 20.
        /// </summary>
        float burstUD = -20f;
        bool burstUP = true;
        private Texture2D[] texIceArray = new Texture2D[2];
        /// <summary>
        /// Placeholder course; a sled run replaces it with new CourseManager(100,
        /// CourseManagerStatic.currentCourse, 120) before any course data is read.
        /// </summary>
        CourseManager courseManager = new CourseManager(100, 3, 120);
        /// <summary>
        /// Scratch position reused for every ice column drawn in a frame; it is reset to (0, 0) at
        /// the start of each sled frame.
        /// </summary>
        Vector2 iceTest = new Vector2(0, 0);
        Color colorTF = new Color(new Vector3(0.2f, 0.8f, 1f)), colorTB = new Color(new Vector3(0.05f, 0.15f, 0.6f));
        private SignedInGamer g = null;
        /// <summary>
        /// Column counters of the two ice-drawing loops in Draw; each runs from 0 to 1279, one step
        /// per screen pixel column.
        /// </summary>
        int countIce = 0, countIce2 = 0;
        /// <summary>
        /// The game begins on the start screen; Update and Draw branch on this integer state every
        /// frame.
        /// </summary>
        GameManager gameManager = new GameManager((int)eeGameStates.StartScreen);
        InputManager inputManager = new InputManager();

        private Texture2D[] texMedals = new Texture2D[3];

        private Random ran = new Random();

        private Texture2D[] texPhotos = new Texture2D[7];
        MenuManager menuManager = new MenuManager();

        /// <summary>
        /// Shared animation phase. Each state advances it at its own rate (0.025, 0.075 or 0.2 per
        /// frame) and uses it for pulsing text colours, background tints and bullet spin.
        /// </summary>
        float rotate = 50f;
        private float rotateStart = 0f;

        /// <summary>
        /// Pad whose input drives the game; SetPlayerIndex changes it to whichever pad presses
        /// Start on the start screen.
        /// </summary>
        private PlayerIndex currentPlayerIndex = PlayerIndex.One;

        /// <summary>
        /// Slot order matters: PlaySongs indexes these by SoundManagerStatic.song2Play, and Update
        /// picks 0 on the start screen, 1 for MK courses and 2 for HCM courses.
        /// </summary>
        Song[] songS = new Song[3];
        SoundEffect[] soundEffects = new SoundEffect[4];

        /// <summary>
        /// One-shot sound request. Update sets sound2Play, soundVolume and playSound; PlaySound
        /// plays it and clears playSound. soundDeleyCurrent grows by each frame's elapsed seconds
        /// and a new request is made only once it exceeds soundDelayLimit; its start value of 10
        /// lets the first request through at once.
        /// </summary>
        public int sound2Play = 0;
        public bool playSound = false;
        public float soundVolume = 0.5f;
        public bool playLandSound = false;
        public float soundDelayLimit = 1f;
        public float soundDeleyCurrent = 10f;

        /// <summary>
        /// Menu item colours indexed by the item's position: the main menu list may hold at most 5
        /// items and the course list at most 7, or the indexing in Draw throws
        /// IndexOutOfRangeException.
        /// </summary>
        Color[] colorsMenuMeow = new Color[] {Color.LightBlue, Color.LightGreen,
            Color.Salmon, Color.Pink, Color.Khaki};

        Color[] colorsMenuMeow2 = new Color[] { Color.LightBlue, Color.LightGreen,
            Color.Salmon, Color.Pink, Color.Khaki, Color.AliceBlue, Color.Aqua };

        /// <summary>
        /// Snow layer offsets; Draw wraps them so tiled copies of the snow texture keep covering
        /// the screen.
        /// </summary>
        float snowIncFB = 0f, snowIncUD = 0f;

        /// <summary>
        /// Half-transparent black used to dim the screen behind the time-up summary.
        /// </summary>
        Color clrWrapUp = new Color(0f, 0f, 0f, 0.5f);

        /// <summary>
        /// Shape of the XML save file. XmlSerializer writes these public fields; the save and load
        /// methods fill and read highScore1 to highScore6 (matching
        /// CourseManagerStatic.highscores[0] to [5]) and showControlsOnce.
        /// </summary>
        public struct SaveGameData
        {
            public int highScore1;
            public int highScore2;
            public int highScore3;
            public int highScore4;
            public int highScore5;
            public int highScore6;
            public bool showControlsOnce;
            public int picUnlocked1;
            public int picUnlocked2;
            public int picUnlocked3;
            public int picUnlocked4;
            public int picUnlocked5;
            public int picUnlocked6;
            public int picUnlocked7;
            public int picUnlocked8;
            public int picUnlocked9;
            public int picUnlocked10;
        }


        /// <summary>
        /// Fixes the back buffer at 1280x720, the size every hard-coded coordinate in Draw is laid
        /// out for. The GamerServicesComponent must be registered for Guide, SignedInGamers and the
        /// storage selector used by Update to work.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);

            Content.RootDirectory = "Content";

            graphics.PreferredBackBufferWidth = 1280;

            graphics.PreferredBackBufferHeight = 720;


            Components.Add(new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));

        }

        /// <summary>
        /// Turns the raw pad state into this frame's InputManager flags. Buttons and D-pad count
        /// only on the frame they go from released to pressed, so holding A yields one press. The
        /// left stick acts as a D-pad: past the dead zone it sets the matching direction flag when
        /// CompareLeftStickDelay approves that direction's timer. Triggers are level-based and
        /// report every frame they are held. Flags are only ever set here; Update clears them first
        /// via inputManager.Reset.
        /// </summary>
        private void CaptureGamepadInput(float gameTime)
        {
            if (prevGamePadState.Buttons.A == ButtonState.Released && currGamePadState.Buttons.A == ButtonState.Pressed)
            {
                inputManager.APressed = true;
            }
            if (prevGamePadState.Buttons.B == ButtonState.Released && currGamePadState.Buttons.B == ButtonState.Pressed)
            {
                inputManager.BPressed = true;
            }
            if (prevGamePadState.Buttons.X == ButtonState.Released && currGamePadState.Buttons.X == ButtonState.Pressed)
            {
                inputManager.XPressed = true;
            }
            if (prevGamePadState.Buttons.Y == ButtonState.Released && currGamePadState.Buttons.Y == ButtonState.Pressed)
            {
                inputManager.YPressed = true;
            }
            if (prevGamePadState.Buttons.Start == ButtonState.Released && currGamePadState.Buttons.Start == ButtonState.Pressed)
            {
                inputManager.startPressed = true;
            }
            if (prevGamePadState.DPad.Up == ButtonState.Released && currGamePadState.DPad.Up == ButtonState.Pressed)
            {
                inputManager.upPressed = true;
            }
            if (prevGamePadState.DPad.Right == ButtonState.Released && currGamePadState.DPad.Right == ButtonState.Pressed)
            {
                inputManager.rightPressed = true;
            }
            if (prevGamePadState.DPad.Down == ButtonState.Released && currGamePadState.DPad.Down == ButtonState.Pressed)
            {
                inputManager.downPressed = true;
            }
            if (prevGamePadState.DPad.Left == ButtonState.Released && currGamePadState.DPad.Left == ButtonState.Pressed)
            {
                inputManager.leftPressed = true;
            }
            // Receives the frame's elapsed seconds, so the stick direction timers below advance
            // before they are compared.
            inputManager.UpdateLeftStickLastMoved(gameTime);
            // After a stick-generated press the direction's timer is zeroed, so a held stick has
            // to wait on CompareLeftStickDelay again before the next press; D-pad and stick
            // presses of the same direction both set the same flag.
            if (currGamePadState.ThumbSticks.Left.Y > inputManager.leftStickDeadZone && inputManager.CompareLeftStickDelay(inputManager.leftStickUpLastMoved) == true)
            {
                inputManager.upPressed = true;
                inputManager.leftStickUpLastMoved = 0;
            }
            if (currGamePadState.ThumbSticks.Left.Y < -inputManager.leftStickDeadZone && inputManager.CompareLeftStickDelay(inputManager.leftStickDownLastMoved) == true)
            {
                inputManager.downPressed = true;
                inputManager.leftStickDownLastMoved = 0;
            }
            if (currGamePadState.ThumbSticks.Left.X > inputManager.leftStickDeadZone && inputManager.CompareLeftStickDelay(inputManager.leftStickRightLastMoved) == true)
            {
                inputManager.rightPressed = true;
                inputManager.leftStickRightLastMoved = 0;
            }
            if (currGamePadState.ThumbSticks.Left.X < -inputManager.leftStickDeadZone && inputManager.CompareLeftStickDelay(inputManager.leftStickLeftLastMoved) == true)
            {
                inputManager.leftPressed = true;
                inputManager.leftStickLeftLastMoved = 0;
            }
            // Any pull above 0.05 counts as held, ignoring slight resting values; the flag stays
            // true for every frame the trigger stays past that point.
            if (currGamePadState.Triggers.Right > 0.05)
            {
                inputManager.RTDown = true;
            }
            if (currGamePadState.Triggers.Left > 0.05)
            {
                inputManager.LTDown = true;
            }
           
        }

        /// <summary>
        /// Works on the "PixelSamurai" container. When demobinary.sav exists and copybinary.sav
        /// does not, it opens the first, creates the second and closes both; nothing is read from
        /// or written to either stream here.
        /// </summary>
        private static void DoCopy(StorageDevice device)
        {
            // Open a storage container.
            IAsyncResult result =
                device.BeginOpenContainer("PixelSamurai", null, null);

            // BeginOpenContainer is asynchronous, so the call blocks on its wait handle before
            // EndOpenContainer; the same open-wait-end-close sequence opens the container in every
            // storage method below, and the calling thread stalls until the container is ready.
            result.AsyncWaitHandle.WaitOne();

            StorageContainer container = device.EndOpenContainer(result);

            result.AsyncWaitHandle.Close();

            string filename = "demobinary.sav";
            string filename2 = "copybinary.sav";

            // Check to see if the save exists.
            if (container.FileExists(filename) &&
                !container.FileExists(filename2))
            {
                // Open the file.
                Stream stream = container.OpenFile(filename, FileMode.Open);

                // Create the new file.
                Stream stream2 =
                    container.CreateFile(filename2);

                // Close the files.
                stream.Close();
                stream2.Close();
            }

            // Dispose the container.
            container.Dispose();
        }

        /// <summary>
        /// Makes sure an empty demobinary.sav exists in the "AGameAboutMyCat" container; an
        /// existing file is left untouched.
        /// </summary>
        private static void DoCreate(StorageDevice device)
        {
            // Open a storage container.
            IAsyncResult result =
                device.BeginOpenContainer("AGameAboutMyCat", null, null);

            result.AsyncWaitHandle.WaitOne();

            StorageContainer container = device.EndOpenContainer(result);

            result.AsyncWaitHandle.Close();

            string filename = "demobinary.sav";

            // Check to see whether the save exists.
            if (!container.FileExists(filename))
                // Create the file.
                container.CreateFile(filename).Close();

            // Dispose the container, to commit changes.
            container.Dispose();
        }

        /// <summary>
        /// Removes demobinary.sav from the "PixelSamurai" container when present; a missing file is
        /// not an error.
        /// </summary>
        private static void DoDelete(StorageDevice device)
        {
            // Open a storage container.
            IAsyncResult result =
                device.BeginOpenContainer("PixelSamurai", null, null);

            result.AsyncWaitHandle.WaitOne();

            StorageContainer container = device.EndOpenContainer(result);

            result.AsyncWaitHandle.Close();

            string filename = "demobinary.sav";

            // Check to see whether the save exists.
            if (container.FileExists(filename))
                // Delete it, so that we can create one fresh.
                container.DeleteFile(filename);

            // Dispose the container.
            container.Dispose();
        }

        /// <summary>
        /// Prints the name of every file in the "PixelSamurai" container to the console, one per
        /// line.
        /// </summary>
        private static void DoEnumerate(StorageDevice device)
        {
            IAsyncResult result =
                device.BeginOpenContainer("PixelSamurai", null, null);

            result.AsyncWaitHandle.WaitOne();

            StorageContainer container = device.EndOpenContainer(result);

            //Close the wait handle.
            result.AsyncWaitHandle.Close();

            string[] filenames = container.GetFileNames();
            foreach (string filename in filenames)
                System.Console.WriteLine(filename);

            container.Dispose();
        }

        /// <summary>
        /// Loads high scores and the controls flag from savegame.sav in "AGameAboutMyCat". When no
        /// save exists it disposes this container first and calls DoSaveGame, which reopens the
        /// same container and writes the current values as the first save. A read error closes the
        /// file and container and rethrows, leaving saveGameNow and loadGameNow set, so the
        /// caller's catch moves to the error state and the next GetDevice call with saving enabled
        /// tries again.
        /// </summary>
        private static void DoLoadGame(StorageDevice device)
        {
            IAsyncResult result =
     device.BeginOpenContainer("AGameAboutMyCat", null, null);

            // Wait for the WaitHandle to become signaled.
            result.AsyncWaitHandle.WaitOne();

            StorageContainer container = device.EndOpenContainer(result);

            // Close the wait handle.
            result.AsyncWaitHandle.Close();

            string filename = "savegame.sav";

            // Check to see whether the save exists.
            if (!container.FileExists(filename))
            {
                // The container is released before DoSaveGame opens it again.
                container.Dispose();
                DoSaveGame(device);
                GameManagerStatic.saveGameNow = false;
                GameManagerStatic.loadGameNow = false;
            }
            else
            {

                // Open the file.
                Stream stream = container.OpenFile(filename, FileMode.Open);

                // Read the data from the file.
                XmlSerializer serializer = new XmlSerializer(typeof(SaveGameData));
                SaveGameData data;
                try
                {
                    data = (SaveGameData)serializer.Deserialize(stream);
                }
                catch
                {
                    // Close the file and the container before the caller shows the error.
                    stream.Close();
                    container.Dispose();
                    throw;
                }

                // Save fields map one to one onto the six course slots of the high score table.
                CourseManagerStatic.highscores[0] = data.highScore1;
                CourseManagerStatic.highscores[1] = data.highScore2;
                CourseManagerStatic.highscores[2] = data.highScore3;
                CourseManagerStatic.highscores[3] = data.highScore4;
                CourseManagerStatic.highscores[4] = data.highScore5;
                CourseManagerStatic.highscores[5] = data.highScore6;
                GameManagerStatic.showControlsOnce = data.showControlsOnce;

                // Flags are cleared only after the data is copied, so a request is considered done
                // only when the load fully succeeded.
                stream.Close();

                // Dispose the container, to commit changes.
                container.Dispose();

                GameManagerStatic.saveGameNow = false;
                GameManagerStatic.loadGameNow = false;
            }
        }

        /// <summary>
        /// Opens and immediately closes demobinary.sav in the "PixelSamurai" container without
        /// checking that it exists or reading it.
        /// </summary>
        private static void DoOpen(StorageDevice device)
        {
            // Open a storage container.
            IAsyncResult result =
                device.BeginOpenContainer("PixelSamurai", null, null);

            result.AsyncWaitHandle.WaitOne();

            StorageContainer container = device.EndOpenContainer(result);

            result.AsyncWaitHandle.Close();

            string filename = "demobinary.sav";

            // Open the file.
            Stream stream = container.OpenFile(filename, FileMode.Open);

            // Close the file.
            stream.Close();

            // Dispose the container.
            container.Dispose();
        }

        /// <summary>
        /// Opens "ship.dds" from the title's own content storage and prints its size; a missing
        /// file is silently ignored because FileNotFoundException is caught with an empty handler.
        /// </summary>
        private static void DoOpenFile()
        {
            try
            {
                // Open the stream.
                Stream stream = TitleContainer.OpenStream("ship.dds");
                StreamReader sr = new StreamReader(stream);

                // Read the stream.
                System.Console.WriteLine("File Size: " + stream.Length);

                // Close the stream.
                stream.Close();
            }
            catch (FileNotFoundException)
            {
            }
        }

        /// <summary>
        /// Emulates a rename in the "PixelSamurai" container: when demobinary.sav exists and
        /// renamebinary.sav does not, it creates the new name, then deletes the old one. No data is
        /// moved across; the new file is created and closed empty.
        /// </summary>
        private static void DoRename(StorageDevice device)
        {
            // Open a storage container.
            IAsyncResult result =
                device.BeginOpenContainer("PixelSamurai", null, null);

            result.AsyncWaitHandle.WaitOne();

            StorageContainer container = device.EndOpenContainer(result);

            result.AsyncWaitHandle.Close();

            string filename = "demobinary.sav";
            string filename2 = "renamebinary.sav";

            // Check to see whether the save exists.
            if (container.FileExists(filename) &&
                !container.FileExists(filename2))
            {
                // Open the file.
                Stream stream = container.OpenFile(filename, FileMode.Open);

                // Create the new file.
                Stream stream2 =
                    container.CreateFile(filename2);

                // Close the files.
                stream.Close();
                stream2.Close();

                // Delete the file so that we can create one with the renamed name.
                container.DeleteFile(filename);
            }

            // Dispose the container.
            container.Dispose();
        }

        /// <summary>
        /// Writes the current high scores and controls flag to savegame.sav as XML. The values are
        /// copied into the struct before the container opens, then any old file is deleted and a
        /// new one created, so the save is always a full rewrite. Disposing the container commits
        /// the write; both request flags are cleared only once that has happened, and an exception
        /// skips the clearing and reaches GetDevice's caller.
        /// </summary>
        private static void DoSaveGame(StorageDevice device)
        {
            // Create the data to save.
            SaveGameData data = new SaveGameData();
            data.highScore1 = CourseManagerStatic.highscores[0];
            data.highScore2 = CourseManagerStatic.highscores[1];
            data.highScore3 = CourseManagerStatic.highscores[2];
            data.highScore4 = CourseManagerStatic.highscores[3];
            data.highScore5 = CourseManagerStatic.highscores[4];
            data.highScore6 = CourseManagerStatic.highscores[5];
            data.showControlsOnce = GameManagerStatic.showControlsOnce;

            // Open a storage container.
            IAsyncResult result =
     device.BeginOpenContainer("AGameAboutMyCat", null, null);

            // Wait for the WaitHandle to become signaled.
            result.AsyncWaitHandle.WaitOne();

            StorageContainer container = device.EndOpenContainer(result);

            // Close the wait handle.
            result.AsyncWaitHandle.Close();

            string filename = "savegame.sav";

            // Check to see whether the save exists.
            if (container.FileExists(filename))
                // Delete it so that we can create one fresh.
                container.DeleteFile(filename);

            // Create the file.
            Stream stream = container.CreateFile(filename);

            // Convert the object to XML data and put it in the stream.
            XmlSerializer serializer = new XmlSerializer(typeof(SaveGameData));
            // Serialization writes every public field of SaveGameData, including the ones not
            // filled above, which keep their default value of 0.
            serializer.Serialize(stream, data);

            // Close the file.
            stream.Close();

            // Dispose the container, to commit changes.
            container.Dispose();

            GameManagerStatic.saveGameNow = false;
            GameManagerStatic.loadGameNow = false;
        }

        /// <summary>
        /// Renders the current state in a single SpriteBatch pass, so anything drawn later appears
        /// on top of what came before. Besides drawing, the sled branch resets per-frame counters,
        /// computes the ground offset under the screen centre, runs the jump and landing logic and
        /// scores tricks, so changes here also change gameplay. Overlays such as the pause text,
        /// the debug console and the buy prompt are checked after the state-specific blocks so they
        /// land on top.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {

            GraphicsDevice.Clear(Color.CornflowerBlue);

            spriteBatch.Begin();

            // The start screen, menus, help pages and states 18 and 19 share this animated cat
            // background; their own text is added inside the branch.
            if (gameManager.currentGameState == (int)eeGameStates.StartScreen || gameManager.currentGameState == (int)eeGameStates.MainMenu || gameManager.currentGameState == (int)eeGameStates.CourseSelect || gameManager.currentGameState == (int)eeGameStates.Controls
                || gameManager.currentGameState == (int)eeGameStates.HowToPlay || gameManager.currentGameState == 19  || gameManager.currentGameState == 18)
            {
                // colorP and burstUD advance once per drawn frame, so the animation speed follows
                // the frame rate rather than game time.
                colorP += 0.1f;
                if (burstUP)
                {
                    burstUD += 0.05f;
                }
                if (!burstUP)
                {
                    burstUD -= 0.05f;
                }
                if (burstUD > 20)
                {
                    burstUP = false;
                    burstUD = -30;
                }
                if (burstUD < 1)
                {
                    burstUP = true;
                }
                // Background photo is drawn at 75% white, 25% toward black, to keep the text
                // readable.
                tback = Color.Lerp(Color.White, Color.Black, 0.25f);
                spriteBatch.Draw(texCatBack, new Rectangle(0, 0, 1280,720), tback);
                // Draws 300 spinning cats in a spiral around (640, 360). Cat i is placed i*3
                // pixels out along the angle i radians, and the whole cloud is shifted vertically
                // by burstUD * 75, e.g. -2250 px at burstUD = -30 and +1500 px at 20, so it sweeps
                // up across the screen. Each cat pivots on texture pixel (25, 25) and turns by
                // sin(i) + colorP / 5.
                for (int i = 0; i < 300; i++)
                {
                    spriteBatch.Draw(texCat, new Rectangle(640 + (int)((i * 3) * Math.Sin(i)), 360 + (int)((burstUD * 75) + i * 3 * Math.Cos(i)), 50, 50)
                        ,null, Color.Lerp(Color.White, Color.Red, (float)Math.Sin(i)), ((float)Math.Sin(i) + colorP / 5), new Vector2(25, 25), SpriteEffects.None, 0 );
                
                }
                if (gameManager.currentGameState == (int)eeGameStates.StartScreen)
                {
                    rotate += 0.025f;
                    // Each text line is drawn twice: a dark copy one pixel right and down as a
                    // shadow, then the coloured copy; this pairing repeats for most text below.
                    spriteBatch.DrawString(spriteFontBig, "   Press Start", new Vector2(511, 496), Color.Lerp(colorTB, colorTB, .9f));
                    // The pulse amount is |sin(rotate)| * 0.7 + 0.3, so the colour swings between
                    // 30% and 100% of the way from pink to colorTF and never fades fully to pink.
                    spriteBatch.DrawString(spriteFontBig, "   Press Start", new Vector2(510, 495), Color.Lerp(Color.Pink, colorTF, Math.Abs((float)Math.Sin(rotate))*.7f + .3f));
                }
                if (gameManager.currentGameState == (int)eeGameStates.MainMenu)
                {
                    int index = 0;
                    rotate += 0.075f;
                    // Lays out the main menu one item per 50 px starting at y 245 (495 - 250). An
                    // unselected item sits at x 520 (430 + 90); the selected one gets the "(o.o)"
                    // prefix and moves to x 490, 30 px left, and pulses between white and its own
                    // colour.
                    foreach (string op in menuManager.txtMainMenu)
                    {
                        string meower = "";
                        int meowShift = -90;
                        if (menuManager.currentSelection == index)
                        {
                            meower = "(o.o)";
                            meowShift = -60;
                            spriteBatch.DrawString(spriteFontBig, meower + menuManager.txtMainMenu[index], new Vector2(431-meowShift, 496 + index * 50 -250), Color.Lerp(colorTB, colorTB, .9f));
                            spriteBatch.DrawString(spriteFontBig, meower + menuManager.txtMainMenu[index], new Vector2(430-meowShift, 495 + index * 50 - 250), Color.Lerp(Color.White, colorsMenuMeow[index], Math.Abs((float)Math.Sin(rotate)) * .7f + .3f));
                        }
                        if (!(menuManager.currentSelection == index))
                        {
                            spriteBatch.DrawString(spriteFontBig, meower + menuManager.txtMainMenu[index], new Vector2(431 - meowShift, 496 + index * 50 - 250), Color.Lerp(colorTB, colorTB, .9f));
                            spriteBatch.DrawString(spriteFontBig, meower + menuManager.txtMainMenu[index], new Vector2(430 - meowShift, 495 + index * 50 - 250), Color.Lerp(colorTF, colorsMenuMeow[index], 1));
                        }
                        index += 1;
                        
                    }
                }
                // Same layout as the main menu for the course list. Entry 0 has no score: entry n
                // (n > 0) shows the high score of course slot n - 1, e.g. selection 1 reads
                // highscores[0].
                if (gameManager.currentGameState == (int)eeGameStates.CourseSelect)
                {
                    int index = 0;
                    float yOver = 0;
                    rotate += 0.075f;
                    foreach (string op in menuManager.txtCourseSelect)
                    {
                        string meower = "";
                        int meowShift = -90;
                        if (menuManager.currentSelection == index)
                        {
                            meower = "(o.o)";
                            meowShift = -60;
                            spriteBatch.DrawString(spriteFontBig, meower + menuManager.txtCourseSelect[index], new Vector2(431-meowShift + yOver, 496 + index * 50 - 250), Color.Lerp(colorTB, colorTB, .9f));
                            spriteBatch.DrawString(spriteFontBig, meower + menuManager.txtCourseSelect[index], new Vector2(430-meowShift + yOver, 495 + index * 50 - 250), Color.Lerp(Color.White, colorsMenuMeow2[index], Math.Abs((float)Math.Sin(rotate)) * .7f + .3f));
                            if (menuManager.currentSelection > 0)
                            {
                                // Horizontal shift of the score text: -275 normally, -300 once the
                                // score passes 1000, leaving room for the wider number. With the
                                // selected item's meowShift of -60 that puts the score at x 216 or
                                // 191.
                                int numInc = -275;
                                if (CourseManagerStatic.highscores[menuManager.currentSelection - 1] > 1000)
                                {
                                    numInc -= 25;
                                }
                                if (CourseManagerStatic.highscores[menuManager.currentSelection - 1] > 10000)
                                {
                                    numInc += 0;
                                }
                                if (CourseManagerStatic.highscores[menuManager.currentSelection - 1] > 100000)
                                {
                                    numInc += 0;
                                }
                                // In trial mode only selections 1 and 4 show a score; 2, 3, 5 and
                                // 6 show "Full Version Only" instead. Outside trial mode every
                                // selection above 0 shows its score.
                                if (!GameManagerStatic.isTrial || menuManager.currentSelection == 1 || menuManager.currentSelection == 4)
                                {
                                    spriteBatch.DrawString(spriteFontBig, "High Score: " + CourseManagerStatic.highscores[menuManager.currentSelection - 1].ToString("0,0"), new Vector2(numInc + 511 - 80 - meowShift + yOver, 496 + index * 50 - 250), Color.Lerp(colorTB, colorTB, .9f));
                                    spriteBatch.DrawString(spriteFontBig, "High Score: " + CourseManagerStatic.highscores[menuManager.currentSelection - 1].ToString("0,0"), new Vector2(numInc + 510 - 80 - meowShift + yOver, 495 + index * 50 - 250), Color.Lerp(Color.White, colorsMenuMeow2[index], Math.Abs((float)Math.Sin(rotate)) * .7f + .3f));
                                }
                                if (GameManagerStatic.isTrial && (menuManager.currentSelection == 2 || menuManager.currentSelection == 3 || menuManager.currentSelection == 5 || menuManager.currentSelection == 6))
                                {
                                    spriteBatch.DrawString(spriteFontBig, "              Full Version Only" , new Vector2(-200 + numInc + 511 - 80 - meowShift + yOver, 496 + index * 50 - 250), Color.Lerp(colorTB, colorTB, .9f));
                                    spriteBatch.DrawString(spriteFontBig, "              Full Version Only", new Vector2(-200 + numInc + 510 - 80 - meowShift + yOver, 495 + index * 50 - 250), Color.Lerp(Color.White, colorsMenuMeow2[index], Math.Abs((float)Math.Sin(rotate)) * .7f + .3f));
                                }
                            }
                        }
                        if (!(menuManager.currentSelection == index))
                        {
                            spriteBatch.DrawString(spriteFontBig, meower + menuManager.txtCourseSelect[index], new Vector2(431 - meowShift + yOver, 496 + index * 50 - 250), Color.Lerp(colorTB, colorTB, .9f));
                            spriteBatch.DrawString(spriteFontBig, meower + menuManager.txtCourseSelect[index], new Vector2(430 - meowShift + yOver, 495 + index * 50 - 250), Color.Lerp(colorTF, colorsMenuMeow2[index], 1));
                        }
                        index += 1;

                    }
                }
            }
            // Level mode and state 17 share this scrolling and tinted background; state 17 also
            // draws its photo on top further down.
            if (gameManager.currentGameState == (int)eeGameStates.LevelActive || gameManager.currentGameState == 17)
            {
                rotate += 0.2f;
                scrollBackX -= 2;
                if (scrollBackX < -1280)
                {
                    scrollBackX += 1280;
                }
                scrollBackX2 -= 1;
                if (scrollBackX2 < -1280)
                {
                    scrollBackX2 += 1280;
                }
                // Each colour channel is |sin| of rotate at a different slow rate, 255 at peak.
                // With rotate rising 0.2 per frame, the red channel repeats every ~1571 frames (a
                // half period of 100π in rotate), green every ~3142 and blue every ~4712, so the
                // tint drifts without repeating quickly.
                cback.R = (byte)Math.Abs((255 * Math.Sin(rotate / 100)));
                cback.G = (byte)Math.Abs((255 * Math.Sin(rotate / 200)));
                cback.B = (byte)Math.Abs((255 * Math.Sin(rotate / 300)));
                catBack.A = (byte)Math.Abs((255 * Math.Sin(rotate / 10)));
                // Background choice 0 (and always in state 17) stacks the gray scrolling layer,
                // four huge rotating translucent cats and a flipped tinted layer; choice 1 in
                // level mode is a single black-tinted image.
                if (GameManagerStatic.back2Draw == 0 || gameManager.currentGameState == 17)
                {
                    spriteBatch.Draw(texBack, new Rectangle(scrollBackX, 0, 1280, 720), Color.Gray);
                    spriteBatch.Draw(texBack, new Rectangle(scrollBackX + 1280, 0, 1280, 720), Color.Gray);
                    spriteBatch.Draw(texCat, new Rectangle(0, 0, 1280, 820), null, catBack, rotate / 100, Vector2.Zero, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(texCat, new Rectangle(1280, 0, 1280, 820), null, catBack, rotate / 110 + .5f, Vector2.Zero, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(texCat, new Rectangle(0, 0, 1280, 820), null, catBack, rotate / 120 + 1f, Vector2.Zero, SpriteEffects.None, 0);
                    spriteBatch.Draw(texCat, new Rectangle(1280, 0, 1280, 820), null, catBack, rotate / 130 + 1.5f, Vector2.Zero, SpriteEffects.None, 0);

                    spriteBatch.Draw(texBack, new Rectangle(scrollBackX2, 0, 1280, 720), null, cback, 0f, Vector2.Zero, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(texBack, new Rectangle(scrollBackX2 + 1280, 0, 1280, 720), null, cback, 0, Vector2.Zero, SpriteEffects.FlipVertically, 0);

                }
                if (GameManagerStatic.back2Draw == 1 && gameManager.currentGameState == (int)eeGameStates.LevelActive)
                {
                    spriteBatch.Draw(texBack, new Rectangle(0, 0, 1280, 720), Color.Black);
                }
                // Draws the player's toy, its blur trail and bullets. Toy 0 is drawn 110x75 with a
                // dark outline made from the texCatW texture offset by one pixel each way; toy 1
                // is drawn 50x50.
                if (gameManager.currentGameState == (int)eeGameStates.LevelActive)
                {
                    int i = 0, ctToy2DrawToyWH = 110, ctToy2DrawToyWH2 = 75;
                    if (GameManagerStatic.toy2Draw == 1)
                    {
                        ctToy2DrawToyWH = 50;
                        ctToy2DrawToyWH2 = 50;
                    }
                    // Blur trail: each stored past position is drawn with its own fade amount from
                    // blurTran, 0 being opaque white and 1 fully transparent.
                    foreach (Vector2 op in catManager.blurPositions)
                    {
                        float iI = ((float)i) / CatManagerStatic.numBlur;
                        spriteBatch.Draw(texToys[GameManagerStatic.toy2Draw], new Rectangle((int)(catManager.blurPositions[i].X), (int)(catManager.blurPositions[i].Y)
                        , ctToy2DrawToyWH, ctToy2DrawToyWH2), Color.Lerp(Color.White, Color.Transparent, catManager.blurTran[i]));
                        i += 1;
                    }
                    if (GameManagerStatic.toy2Draw == 0)
                    {
                        spriteBatch.Draw(texCatW, new Rectangle((int)(catManager.position.X - 1), (int)(catManager.position.Y - 1)
                        , ctToy2DrawToyWH, ctToy2DrawToyWH2), Color.Lerp(cback, Color.Black, 0.75f));
                        spriteBatch.Draw(texCatW, new Rectangle((int)(catManager.position.X + 1), (int)(catManager.position.Y + 1)
                        , ctToy2DrawToyWH, ctToy2DrawToyWH2), Color.Lerp(cback, Color.Black, 0.75f));
                    }
                    spriteBatch.Draw(texToys[GameManagerStatic.toy2Draw], new Rectangle((int)(catManager.position.X), (int)(catManager.position.Y)
                        , ctToy2DrawToyWH, ctToy2DrawToyWH2), Color.White);
                    if (enemyManager.timeIncForever > 50.0f)
                    {
                        colorLerp = Color.Red;
                    }
                    int ctr2 = 0;
                    foreach (Enemy op in enemyManager.enemies)
                    {
                        bool alive = enemyManager.enemies[ctr2].alive;
                        bool canShootPlayer = true;
                        ctr2++;

                    }
                    // Bullets are drawn only while toy 0 is selected, one loop per weapon slot (0
                    // and 1). Only slots flagged alive are drawn, each spun by rotate around
                    // texture pixel (25, 25) and tinted by sin of its index so neighbours differ
                    // in colour.
                    if (GameManagerStatic.toy2Draw == 0)
                    {
                        int ctr3 = 0;
                        foreach (Vector2 op in weaponManager.weapons[0].bulletsPositions)
                        {
                            if (weaponManager.weapons[0].bulletsAlive[ctr3])
                            {
                                spriteBatch.Draw(texBullets[0], new Rectangle((int)(weaponManager.weapons[0].bulletsPositions[ctr3].X), (int)(weaponManager.weapons[0].bulletsPositions[ctr3].Y)
                                    , 25, 25), null, Color.Lerp(Color.Aqua, Color.Yellow, (float)Math.Sin(ctr3)), rotate, new Vector2(25, 25), SpriteEffects.None, 0);
                            }
                            ctr3++;
                        }
                        int ctr4 = 0;
                        foreach (Vector2 op in weaponManager.weapons[1].bulletsPositions)
                        {
                            if (weaponManager.weapons[1].bulletsAlive[ctr4])
                            {
                                spriteBatch.Draw(texBullets[1], new Rectangle((int)(weaponManager.weapons[1].bulletsPositions[ctr4].X), (int)(weaponManager.weapons[1].bulletsPositions[ctr4].Y)
                                    , 25, 25), null, Color.Lerp(Color.DarkGray, Color.Red, (float)Math.Sin(ctr4)), rotate, new Vector2(25, 25), SpriteEffects.None, 0);
                            }
                            ctr4++;

                        }
                    }
                    // Exit hint for level mode, with a one-pixel shadow.
                    spriteBatch.DrawString(spriteFontBig, "B - Back", new Vector2(951, 586), Color.DarkGray);
                    spriteBatch.DrawString(spriteFontBig, "B - Back", new Vector2(950, 585), Color.LightBlue);
                }
            }
            // Sled run and its time-up summary. Shares the scrolling background with level mode,
            // then rebuilds the visible ice course, finds the ground height at the screen centre
            // and applies airborne motion before drawing the sled, snow and HUD.
            if (gameManager.currentGameState == (int)eeGameStates.S_SledActive || gameManager.currentGameState == (int)eeGameStates.S_WrapUp)
            {
                int sectionIndex = 0;
                rotate += 0.2f;
                scrollBackX -= 2;
                if (scrollBackX < -1280)
                {
                    scrollBackX += 1280;
                }
                scrollBackX2 -= 1;
                if (scrollBackX2 < -1280)
                {
                    scrollBackX2 += 1280;
                }
                cback.R = (byte)Math.Abs((255 * Math.Sin(rotate / 100)));
                cback.G = (byte)Math.Abs((255 * Math.Sin(rotate / 200)));
                cback.B = (byte)Math.Abs((255 * Math.Sin(rotate / 300)));
                catBack.A = (byte)Math.Abs((255 * Math.Sin(rotate / 10)));
                
                    spriteBatch.Draw(texBack, new Rectangle(scrollBackX, 0, 1280, 720), Color.Gray);
                    spriteBatch.Draw(texBack, new Rectangle(scrollBackX + 1280, 0, 1280, 720), Color.Gray);

                    spriteBatch.Draw(texBack, new Rectangle(scrollBackX2, 0, 1280, 720), null, cback, 0f, Vector2.Zero, SpriteEffects.FlipVertically, 0);
                    spriteBatch.Draw(texBack, new Rectangle(scrollBackX2 + 1280, 0, 1280, 720), null, cback, 0, Vector2.Zero, SpriteEffects.FlipVertically, 0);
                

                // Per-frame counters must restart at zero because both ice loops below count
                // through them to find the 640th drawn column.
                iceTest = new Vector2(0, 0);
                countIce = 0;
                moveSpeed -= ((float)(gameTime.ElapsedGameTime.TotalSeconds) * 100.0f);
                timesDrawn = 0;
                physicsObject.indexCenter = 0;

                // The camera offset before this frame's changes is stored so the snow movement
                // further down can follow how far the view moved this frame.
                physicsObject.prevFrameOffsetY = InputManagerStatic.globalCurrentOffset.Y;
                physicsObject.prevFrameOffsetX = InputManagerStatic.globalCurrentOffset.X;

                // First pass draws the current course section. Columns past |X offset mod 1280|
                // come from section GetCourseSectionIndex(); the second pass fills the columns
                // before that point from the next section, shifted by 1280. Example: an X offset
                // of -300 gives 300, so this pass draws columns 301-1279 and the second draws
                // 0-299. Each draw uses the position computed in the previous iteration, since
                // iceTest is updated after the draw.
                while (countIce < 1280 )
                {
                    if (countIce > Math.Abs((InputManagerStatic.GetFinalOffset().X % 1280)))
                    {
                        spriteBatch.Draw(texIceArray[CourseManagerStatic.iceToDraw], iceTest, Color.White);
                        timesDrawn++;
                        physicsObject.indexCenter += 1;
                        // indexCenter counts drawn columns across both passes; the 640th drawn one
                        // is taken as the column under the screen centre.
                        if (physicsObject.indexCenter == 640)
                        {
                            physicsObject.indexCenterFound = true;
                        }
                    }
                    iceTest.X = CourseFormulasStatic.GetXCoord(countIce, (InputManagerStatic.GetFinalOffset().X) + CourseFormulasStatic.GetCourseSectionIndex() * 1280);
                    sectionIndex = CourseFormulasStatic.GetCourseSectionIndex();
                    // Ground Y is the section's wave formula for this column plus the camera's Y
                    // offset, so the whole course moves with the view.
                    iceTest.Y = CourseFormulasStatic.GetYCoord(courseManager.courseSections[sectionIndex].waveLengh, courseManager.courseSections[sectionIndex].amplitude, courseManager.courseSections[sectionIndex].startingOffset, courseManager.courseSections[sectionIndex].slopeDownBias, countIce) + InputManagerStatic.GetFinalOffset().Y;
                    if (physicsObject.indexCenterFound)
                    {
                        // YTOTAL is the ground height without the camera offset. modOffsetY
                        // becomes the offset that would put that ground point at screen y 360;
                        // e.g. a ground height of 500 gives -140.
                        physicsObject.YTOTAL = CourseFormulasStatic.GetYCoord(courseManager.courseSections[sectionIndex].waveLengh, courseManager.courseSections[sectionIndex].amplitude, courseManager.courseSections[sectionIndex].startingOffset, courseManager.courseSections[sectionIndex].slopeDownBias, countIce);
                        if (InputManagerStatic.globalCurrentOffset.Y != -physicsObject.YTOTAL + 360)
                        {
                            physicsObject.modOffsetY = -physicsObject.YTOTAL + 360;
                        }
                        physicsObject.indexCenterFound = false;

                    }
                    countIce++;

                }

                countIce2 = 0;
                timesDrawn2 = 0;
                while (countIce2 < 1280 )
                {
                    if (countIce2 < Math.Abs((InputManagerStatic.GetFinalOffset().X % 1280)))
                    {
                        spriteBatch.Draw(texIceArray[CourseManagerStatic.iceToDraw], iceTest, Color.White);
                        timesDrawn2++;
                        physicsObject.indexCenter += 1;
                        if (physicsObject.indexCenter == 640)
                        {
                            physicsObject.indexCenterFound = true;
                        }
                    }
                    // Same calculation for the next section: its columns sit one screen width
                    // (1280) further right, and sectionIndex + 1 must exist in courseSections or
                    // the lookup fails.
                    iceTest.X = CourseFormulasStatic.GetXCoord(countIce2, (InputManagerStatic.GetFinalOffset().X) + 1280 + CourseFormulasStatic.GetCourseSectionIndex() * 1280);
                    sectionIndex = CourseFormulasStatic.GetCourseSectionIndex() + 1;
                    iceTest.Y = CourseFormulasStatic.GetYCoord(courseManager.courseSections[sectionIndex].waveLengh, courseManager.courseSections[sectionIndex].amplitude, courseManager.courseSections[sectionIndex].startingOffset, courseManager.courseSections[sectionIndex].slopeDownBias, countIce2) + InputManagerStatic.GetFinalOffset().Y;
                    if (physicsObject.indexCenterFound)
                    {
                        physicsObject.YTOTAL = CourseFormulasStatic.GetYCoord(courseManager.courseSections[sectionIndex].waveLengh, courseManager.courseSections[sectionIndex].amplitude, courseManager.courseSections[sectionIndex].startingOffset, courseManager.courseSections[sectionIndex].slopeDownBias, countIce2);
                        if (InputManagerStatic.globalCurrentOffset.Y != -physicsObject.YTOTAL + 360)
                        {
                            physicsObject.modOffsetY = -physicsObject.YTOTAL + 360;
                        }
                        physicsObject.indexCenterFound = false;

                    }
                    countIce2++;
                }
                // On the ground the camera snaps to the computed ground offset, which keeps the
                // sled riding the surface under the screen centre.
                if (physicsObject.state == (int)eePOStates.OnGround)
                {
                    InputManagerStatic.globalCurrentOffset.Y = physicsObject.modOffsetY;
                }
                // Jump handling runs only while airborne, not paused and not in the time-up
                // summary. On the first airborne frame the current ground offset and vertical
                // factor are recorded as the launch values; afterwards jumpHeight grows by
                // verticalFactor / 1.5 each frame and the camera offset is launch height plus jump
                // height.
                if (physicsObject.state == (int)eePOStates.InAir && !gameManager.isPaused && gameManager.currentGameState != (int)eeGameStates.S_WrapUp)
                {
                    if (physicsObject.capLaunchHeight)
                    {
                        physicsObject.capLaunchHeight = false;
                        physicsObject.launchHeight = physicsObject.modOffsetY;
                        physicsObject.verticalFactorAtLaunch = physicsObject.verticalFactor;
                    }
                    if (!physicsObject.capLaunchHeight)
                    {
                        physicsObject.jumpHeight += physicsObject.verticalFactor / 1.5f;
                        float prevHeight = InputManagerStatic.globalCurrentOffset.Y;
                        InputManagerStatic.globalCurrentOffset.Y = physicsObject.launchHeight + physicsObject.jumpHeight ;
                        // Limits the rise to 25 px per frame; e.g. previous 100 and computed 140
                        // gives 125.
                        if (InputManagerStatic.globalCurrentOffset.Y > prevHeight + 25)
                        {
                            InputManagerStatic.globalCurrentOffset.Y = prevHeight + 25;
                        }
                        physicsObject.framesBeforeOnGroudC += 1;
                        // Landing occurs when the offset falls to the ground offset or below. The
                        // sled snaps to the ground, air time is added to the total, flips are
                        // checked and any trick score is added, and the landing flags are set for
                        // the sound logic in Update.
                        if (InputManagerStatic.globalCurrentOffset.Y <= physicsObject.modOffsetY)
                        {
                            InputManagerStatic.globalCurrentOffset.Y = physicsObject.modOffsetY;
                            physicsObject.state = (int)eePOStates.OnGround;
                            physicsObject.totalAirTime += physicsObject.currentAirTime;
                            // Hops of 0.05 s or less keep the current tilt; longer jumps reset
                            // rotation so the sled lands level.
                            if (physicsObject.currentAirTime > .05f)
                            {
                                physicsObject.currentRotation = 0;
                                physicsObject.rotMod = 0;
                            }
                            physicsObject.CheckFlipsLand();
                            physicsObject.trickPointsCurrent = 0;
                            if (physicsObject.flipBack + physicsObject.flipFront > 0)
                            {
                                physicsObject.trickPointsCurrent = physicsObject.CalculateScore(physicsObject.flipFront, physicsObject.flipBack, physicsObject.currentAirTime, physicsObject.currentDrawRotaion);
                            }
                            // The on-screen trick score changes only when a landing earns points,
                            // so the last non-zero result stays visible after a plain landing.
                            if (physicsObject.trickPointsCurrent > 0)
                            {
                                physicsObject.trickPointsCurrentDisplay = physicsObject.trickPointsCurrent;
                            }
                            physicsObject.trickPointsTotal += physicsObject.trickPointsCurrent;
                            physicsObject.currentAirTime = 0;
                            physicsObject.justLanded = true;
                            // Update plays a landing sound only when this frame count is above 25,
                            // so short hops stay silent.
                            physicsObject.framesInAirOnLand = physicsObject.framesInAir;
                            playLandSound = true;
                            physicsObject.continuousRotationB = 0;
                            physicsObject.continuousRotationF = 0;
                        }
                    }
                }
                // While rotFreeze is set the drawn rotation stays where it was. A new run sets it
                // and zeroes currentFrameWait; once the counter passes frameWaitLimit the freeze
                // lifts and the sled follows its rotation again.
                if (!physicsObject.rotFreeze)
                {
                    physicsObject.currentDrawRotaion = physicsObject.currentRotation + physicsObject.rotMod;
                }
                if (GameManagerStatic.currentFrameWait > GameManagerStatic.frameWaitLimit)
                {
                    physicsObject.rotFreeze = false;
                }
                // Restarting the counter above 100,000,000 keeps the int from overflowing on very
                // long sessions.
                if (GameManagerStatic.currentFrameWait > 100000000)
                {
                    GameManagerStatic.currentFrameWait = 0;
                }
                GameManagerStatic.currentFrameWait++;
                // Keeps the drawn angle within one turn by subtracting or adding 2π once per
                // frame; e.g. 7.0 becomes about 0.717.
                if (physicsObject.currentDrawRotaion > 6.283185f)
                {
                    physicsObject.currentDrawRotaion -= (float)6.283185;
                }
                if (physicsObject.currentDrawRotaion < -6.283185f)
                {
                    physicsObject.currentDrawRotaion += (float)6.283185;
                }
                // The sled is drawn at half texture size around (640, 338), with the origin at the
                // texture centre so it rotates about its middle.
                spriteBatch.Draw(texCatBox, new Rectangle(640, 338, texCatBox.Width / 2, texCatBox.Height / 2), null,
                     Color.White, physicsObject.currentDrawRotaion, new Vector2(texCatBox.Width / 2, texCatBox.Height / 2), SpriteEffects.None, 0);
                int ctr29 = 0;
                // Snow particles are positioned relative to the same anchor as the sled, drawn at
                // 1/1.5 scale, rotated with it and faded by their own lerp amounts.
                foreach (Vector2 op in physicsObject.spriteLocations)
                {
                    spriteBatch.Draw(texSnowBox, new Rectangle(640 + (int)physicsObject.spriteLocations[ctr29].X, 338 + (int)physicsObject.spriteLocations[ctr29].Y, (int)(texSnowBox.Width / 1.5f), (int)(texSnowBox.Height / 1.5f)), null,
                         Color.Lerp(Color.White, Color.Transparent, physicsObject.spriteLerpToTran[ctr29]), physicsObject.currentDrawRotaion, new Vector2(texSnowBox.Width / 2, texSnowBox.Height / 2), SpriteEffects.None, 0);
                    ctr29++;
                }

                // While not paused, snow slides 8 px left per frame and moves vertically by half
                // the camera's Y change plus 7, e.g. a change of -20 gives -3. Each offset resets
                // to 0 past ±720 (vertical) or -1280 (horizontal), and six copies in two columns
                // and three rows cover the screen across that range.
                if (!gameManager.isPaused)
                {
                    snowIncFB -= 8;
                    snowIncUD += (((InputManagerStatic.globalCurrentOffset.Y - physicsObject.prevFrameOffsetY) / 2) + 7);
                }
                if (snowIncFB <= -1280)
                {
                    snowIncFB = 0;
                }
                if (snowIncUD <= -720)
                {
                    snowIncUD = 0;
                }
                if (snowIncUD >= 720)
                {
                    snowIncUD = 0;
                }
                spriteBatch.Draw(texSnow, new Vector2(snowIncFB, snowIncUD), Color.White);
                spriteBatch.Draw(texSnow, new Vector2(snowIncFB, snowIncUD + 720), Color.White);
                spriteBatch.Draw(texSnow, new Vector2(snowIncFB, snowIncUD - 720), Color.White);
                spriteBatch.Draw(texSnow, new Vector2(snowIncFB + 1280, snowIncUD), Color.White);
                spriteBatch.Draw(texSnow, new Vector2(snowIncFB + 1280, snowIncUD - 720), Color.White);
                spriteBatch.Draw(texSnow, new Vector2(snowIncFB + 1280, snowIncUD + 720), Color.White);
                // Medal thresholds for the running course, each array holding bronze at 0, silver
                // at 1 and gold at 2. A course ID matching none of the six cases leaves all three
                // at 0.
                int medalg = 0,medals= 0, medalb = 0;
                if (courseManager.courseID == (int)eeCourses.HCM1)
                {
                    medalg = CourseManagerStatic.medHCM1[2];
                    medals = CourseManagerStatic.medHCM1[1];
                    medalb = CourseManagerStatic.medHCM1[0];
                }
                if (courseManager.courseID == (int)eeCourses.HCM2)
                {
                    medalg = CourseManagerStatic.medHCM2[2];
                    medals = CourseManagerStatic.medHCM2[1];
                    medalb = CourseManagerStatic.medHCM2[0];
                }
                if (courseManager.courseID == (int)eeCourses.HCM3)
                {
                    medalg = CourseManagerStatic.medHCM3[2];
                    medals = CourseManagerStatic.medHCM3[1];
                    medalb = CourseManagerStatic.medHCM3[0];
                }
                if (courseManager.courseID == (int)eeCourses.MK1)
                {
                    medalg = CourseManagerStatic.medMK1[2];
                    medals = CourseManagerStatic.medMK1[1];
                    medalb = CourseManagerStatic.medMK1[0];
                }
                if (courseManager.courseID == (int)eeCourses.MK2)
                {
                    medalg = CourseManagerStatic.medMK2[2];
                    medals = CourseManagerStatic.medMK2[1];
                    medalb = CourseManagerStatic.medMK2[0];
                }
                if (courseManager.courseID == (int)eeCourses.MK3)
                {
                    medalg = CourseManagerStatic.medMK3[2];
                    medals = CourseManagerStatic.medMK3[1];
                    medalb = CourseManagerStatic.medMK3[0];
                }

                // Medal panel on the right, starting at x 930 (1280 - 350 + 20), one row per 50
                // px: gold, silver, bronze.
                int texScoreWidthLt = 350;
                spriteBatch.Draw(texMedals[2], new Rectangle(1280 - texScoreWidthLt + 20, 87, 25, 25), Color.White);
                spriteBatch.DrawString(spriteFontBig, medalg.ToString("0,0"), new Vector2(1280 - texScoreWidthLt + 50 + 1, 78), Color.DarkGray);
                spriteBatch.DrawString(spriteFontBig, medalg.ToString("0,0"), new Vector2(1280 - texScoreWidthLt + 50, 77), Color.LightBlue);
                spriteBatch.Draw(texMedals[1], new Rectangle(1280 - texScoreWidthLt + 20, 137, 25, 25), Color.White);
                spriteBatch.DrawString(spriteFontBig, medals.ToString("0,0"), new Vector2(1280 - texScoreWidthLt + 50 + 1, 128), Color.DarkGray);
                spriteBatch.DrawString(spriteFontBig, medals.ToString("0,0"), new Vector2(1280 - texScoreWidthLt + 50, 127), Color.LightBlue);
                spriteBatch.Draw(texMedals[0], new Rectangle(1280 - texScoreWidthLt + 20, 187, 25, 25), Color.White);
                spriteBatch.DrawString(spriteFontBig, medalb.ToString("0,0"), new Vector2(1280 - texScoreWidthLt + 50 + 1, 178), Color.DarkGray);
                spriteBatch.DrawString(spriteFontBig, medalb.ToString("0,0"), new Vector2(1280 - texScoreWidthLt + 50, 177), Color.LightBlue);

                // HUD rows at y 72, 112 and 152 (72 + 40 per row) at x 128. Speed uses format ".0"
                // and time ".00", so 12.345 shows as "12.3" and "12.35", and values under 1 show
                // no leading zero, e.g. ".50".
                int texScoreWidthLt2 =40;
                int texSpeedHeight = 72;
                int texScoreWidthLt3 = 128;
                int ctr7 = 0;
                spriteBatch.DrawString(spriteFontBig, "Speed: ", new Vector2(texScoreWidthLt3 + 1, (texScoreWidthLt2 * ctr7) + texSpeedHeight + 1), Color.DarkGray);
                spriteBatch.DrawString(spriteFontBig, "Speed: ", new Vector2(texScoreWidthLt3, (texScoreWidthLt2 * ctr7) + texSpeedHeight), Color.LightBlue);
                spriteBatch.DrawString(spriteFontBig, (physicsObject.speedCurrent.ToString(".0")), new Vector2(texScoreWidthLt3 + 110, (texScoreWidthLt2 * ctr7) + texSpeedHeight + 1), Color.Lerp(Color.Black, Color.DarkGray, .5f));
                spriteBatch.DrawString(spriteFontBig, (physicsObject.speedCurrent.ToString(".0")), new Vector2(texScoreWidthLt3 + 110, (texScoreWidthLt2 * ctr7) + texSpeedHeight), Color.Lerp(Color.Yellow, Color.LightYellow, .75f));
                ctr7++;
                spriteBatch.DrawString(spriteFontBig, "Time Left: ", new Vector2(texScoreWidthLt3 + 1, (texScoreWidthLt2 * ctr7) + texSpeedHeight + 1), Color.DarkGray);
                spriteBatch.DrawString(spriteFontBig, "Time Left: ", new Vector2(texScoreWidthLt3, (texScoreWidthLt2 * ctr7) + texSpeedHeight), Color.LightBlue);
                spriteBatch.DrawString(spriteFontBig, (courseManager.timeLeft.ToString(".00")), new Vector2(texScoreWidthLt3 + 160, (texScoreWidthLt2 * ctr7) + texSpeedHeight + 1), Color.Lerp(Color.Black, Color.DarkGray, .5f));
                spriteBatch.DrawString(spriteFontBig, (courseManager.timeLeft.ToString(".00")), new Vector2(texScoreWidthLt3 + 160, (texScoreWidthLt2 * ctr7) + texSpeedHeight), Color.Lerp(Color.Yellow, Color.LightYellow, .75f));
                ctr7++;
                spriteBatch.DrawString(spriteFontBig, "Total Trick Score: ", new Vector2(texScoreWidthLt3 +1, (texScoreWidthLt2 * ctr7) + texSpeedHeight + 1), Color.DarkGray);
                spriteBatch.DrawString(spriteFontBig, "Total Trick Score: ", new Vector2(texScoreWidthLt3, (texScoreWidthLt2 * ctr7) + texSpeedHeight), Color.LightBlue);
                spriteBatch.DrawString(spriteFontBig, physicsObject.trickPointsTotal.ToString("0,0"), new Vector2(texScoreWidthLt3 + 1 + 275, (texScoreWidthLt2 * ctr7) + texSpeedHeight + 1), Color.Lerp(Color.Black, Color.DarkGray, .5f));
                spriteBatch.DrawString(spriteFontBig, physicsObject.trickPointsTotal.ToString("0,0"), new Vector2(texScoreWidthLt3 + 275, (texScoreWidthLt2 * ctr7) + texSpeedHeight), Color.Lerp(Color.Yellow, Color.LightYellow, .75f));

                if (courseManager.showlowTimeWarn)
                {
                    spriteBatch.DrawString(spriteFontBig, "10 Seconds Left!", new Vector2(540 + 1, 210 + 1), Color.Black);
                    spriteBatch.DrawString(spriteFontBig, "10 Seconds Left!", new Vector2(540, 210), Color.HotPink);
                }
            }
            // Debug overlay drawn on top of any state when showConsole is set; the high score
            // shown is that of CourseManagerStatic.currentCourse.
            if (gameManager.showConsole)
            {
                spriteBatch.DrawString(spriteFontBig, "Current High Score: " + CourseManagerStatic.highscores[CourseManagerStatic.currentCourse].ToString("0,0"), new Vector2(0, 60 * 1), Color.LightGreen);

                spriteBatch.DrawString(spriteFontBig, "ModoffsetY:              " + physicsObject.modOffsetY.ToString(), new Vector2(0, 30 * 3), Color.LightGreen);
                spriteBatch.DrawString(spriteFontBig, "speedcurrent: " + physicsObject.speedCurrent.ToString(), new Vector2(0, 30 * 4), Color.LightGreen);
                spriteBatch.DrawString(spriteFontBig, "Time Left: " + courseManager.timeLeft.ToString(".00"), new Vector2(0, 30 * 5), Color.LightGreen);
                spriteBatch.DrawString(spriteFontBig, "Last Trick Score:  " + physicsObject.trickPointsCurrentDisplay.ToString("0,0"), new Vector2(0, 30 * 6), Color.LightGreen);
                spriteBatch.DrawString(spriteFontBig, "Total Trick Score: " + physicsObject.trickPointsTotal.ToString("0,0"), new Vector2(0, 30 * 7), Color.LightGreen);
                spriteBatch.DrawString(spriteFontBig, "course section: " + physicsObject.currentDrawRotaion, new Vector2(0, 30 * 8), Color.LightGreen);
                spriteBatch.DrawString(spriteFontBig, "vertical factor: " + physicsObject.verticalFactor, new Vector2(0, 30 * 9), Color.LightGreen);
                spriteBatch.DrawString(spriteFontBig, "course section: " + CourseFormulasStatic.GetCourseSectionIndex(), new Vector2(0, 30 * 10), Color.LightGreen);
                spriteBatch.DrawString(spriteFontBig, "Global OffsetY: " + InputManagerStatic.GetFinalOffset().Y, new Vector2(0, 30 * 11), Color.LightGreen);

                
            }
            // Shown after Update's catch around the storage calls; the A press that leaves it is
            // handled outside this method.
            if (gameManager.currentGameState == (int)eeGameStates.SaveLoadError)
            {
                spriteBatch.DrawString(spriteFontBig, "A Save/Load Error Has Occured.", new Vector2(400, 200), Color.LightGreen);
                spriteBatch.DrawString(spriteFontBig, "Press 'A' to continue.", new Vector2(430, 230), Color.LightGreen);
            }
            // Pause text is drawn over whatever the current state drew.
            if (gameManager.isPaused)
            {
                spriteBatch.DrawString(spriteFontBig, "               Pawsed", new Vector2(400, 201), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, "               Pawsed", new Vector2(400, 200), Color.LightBlue);
                spriteBatch.DrawString(spriteFontBig, "Start - Continue,   X - Back to Main Menu", new Vector2(300, 251), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, "Start - Continue,   X - Back to Main Menu", new Vector2(300, 250), Color.LightBlue);
            }
            // Time-up summary: texBack is drawn at its own size from the top-left through
            // half-transparent black to dim the frozen scene. A gold medal (medal type 1) names
            // the photo it unlocks as courseID + 2, e.g. course 0 names photo #2, which is photo
            // index 1 in the viewer.
            if (gameManager.currentGameState == (int)eeGameStates.S_WrapUp)
            {
                Vector2 origin = new Vector2(0, 0);
                spriteBatch.Draw(texBack, origin, clrWrapUp);
                spriteBatch.DrawString(spriteFontBig, "        TIME IS UP!", new Vector2(400, 200), Color.LightBlue);
                spriteBatch.DrawString(spriteFontBig, "Total Trick Points: " + physicsObject.trickPointsTotal.ToString("0,0"), new Vector2(450, 250), Color.LightBlue);
                if (CourseManagerStatic.GetMedalType(courseManager.courseID) == 1)
                {
                    spriteBatch.DrawString(spriteFontBig, "YOU GOT A GOLD PAW, CAT PHOTO #" + (courseManager.courseID + 2).ToString() + " UNLOCKED!!", new Vector2(200, 300), Color.LightBlue);
                }
                spriteBatch.DrawString(spriteFontBig, "A -  Retry , B - Back To Main Menu", new Vector2(330, 430), Color.LightBlue);
            }

            // Controls help, one line per 30 px from y 200; the double increments leave blank rows
            // after the title and before the prompt.
            if (gameManager.currentGameState == (int)eeGameStates.Controls)
            {
                int ctrCntrlSnt = 0, spntCtrlSnt = 30;
                int cntrlLeftIndex = 500;
                int cntrlTopIndex = 200;
                spriteBatch.DrawString(spriteFontBig, ("      Controls: "), new Vector2(cntrlLeftIndex, (cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("      Controls: "), new Vector2(cntrlLeftIndex, cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt), Color.LightBlue);
                ctrCntrlSnt += 1;
                ctrCntrlSnt += 1;
                spriteBatch.DrawString(spriteFontBig, ("  A or X - Jump"), new Vector2(cntrlLeftIndex, (cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("  A or X - Jump"), new Vector2(cntrlLeftIndex, cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt), Color.LightBlue);
                ctrCntrlSnt += 1;
                spriteBatch.DrawString(spriteFontBig, ("  LT - Brakes"), new Vector2(cntrlLeftIndex, (cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("  LT - Brakes"), new Vector2(cntrlLeftIndex, cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt), Color.LightBlue);
                ctrCntrlSnt += 1;
                spriteBatch.DrawString(spriteFontBig, ("  RT - Boost"), new Vector2(cntrlLeftIndex, (cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("  RT - Boost"), new Vector2(cntrlLeftIndex, cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt), Color.LightBlue);
                ctrCntrlSnt += 1;
                spriteBatch.DrawString(spriteFontBig, ("  Left Stick - Rotate/Flip"), new Vector2(cntrlLeftIndex, (cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("  Left Stick - Rotate/Flip"), new Vector2(cntrlLeftIndex, cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt), Color.LightBlue);
                ctrCntrlSnt += 1;
                ctrCntrlSnt += 1;
                spriteBatch.DrawString(spriteFontBig, ("Press A to Continue"), new Vector2(cntrlLeftIndex, (cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("Press A to Continue"), new Vector2(cntrlLeftIndex, cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt), Color.LightBlue);
            }
            // Same layout as the controls page at x 300, with the toy-mode controls.
            if (gameManager.currentGameState == 19)
            {
                int ctrCntrlSnt = 0, spntCtrlSnt = 30;
                int cntrlLeftIndex = 300;
                int cntrlTopIndex = 200;
                spriteBatch.DrawString(spriteFontBig, ("Laser Pointer Controls: "), new Vector2(cntrlLeftIndex, (cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("Laser Pointer Controls: "), new Vector2(cntrlLeftIndex, cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt), Color.LightBlue);
                ctrCntrlSnt += 1;
                ctrCntrlSnt += 1;
                spriteBatch.DrawString(spriteFontBig, ("  D-Pad Up / D-Pad Down - Swap Toys"), new Vector2(cntrlLeftIndex, (cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("  D-Pad Up / D-Pad Down - Swap Toys"), new Vector2(cntrlLeftIndex, cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt), Color.LightBlue);
                ctrCntrlSnt += 1;
                spriteBatch.DrawString(spriteFontBig, ("  D-Pad Left / D-Pad Right - Swap Backgrounds"), new Vector2(cntrlLeftIndex, (cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("  D-Pad Left / D-Pad Right - Swap Backgrounds"), new Vector2(cntrlLeftIndex, cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt), Color.LightBlue);
                ctrCntrlSnt += 1;
                spriteBatch.DrawString(spriteFontBig, ("  RB - Speed Boost"), new Vector2(cntrlLeftIndex, (cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("  RB - Speed Boost"), new Vector2(cntrlLeftIndex, cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt), Color.LightBlue);
                ctrCntrlSnt += 1;
                spriteBatch.DrawString(spriteFontBig, ("  LT / RT - Flying Cat Shoots Stuff"), new Vector2(cntrlLeftIndex, (cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("  LT / RT - Flying Cat Shoots Stuff"), new Vector2(cntrlLeftIndex, cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt), Color.LightBlue);
                ctrCntrlSnt += 1;
                spriteBatch.DrawString(spriteFontBig, ("  Left Stick - Move Toy"), new Vector2(cntrlLeftIndex, (cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("  Left Stick - Move Toy"), new Vector2(cntrlLeftIndex, cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt), Color.LightBlue);
                ctrCntrlSnt += 1;
                spriteBatch.DrawString(spriteFontBig, ("  B - Exit"), new Vector2(cntrlLeftIndex, (cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("  B - Exit"), new Vector2(cntrlLeftIndex, cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt), Color.LightBlue);
                ctrCntrlSnt += 1;
                ctrCntrlSnt += 1;
                spriteBatch.DrawString(spriteFontBig, ("Press A to Continue"), new Vector2(cntrlLeftIndex, ( cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("Press A to Continue"), new Vector2(cntrlLeftIndex, cntrlTopIndex + spntCtrlSnt * ctrCntrlSnt), Color.LightBlue);
            }

            // How-to-play text on a 50 px line spacing from y 200, with the same blank rows after
            // the title and before the prompt.
            if (gameManager.currentGameState == (int)eeGameStates.HowToPlay)
            {
                int ctrAbtTxt = 0, spacingAbtTxt = 50;
                int centerTextLeft = 165;
                int centerTextTop = 200;
                spriteBatch.DrawString(spriteFontBig, ("                             How To Play: "), new Vector2(centerTextLeft, (centerTextTop + spacingAbtTxt * ctrAbtTxt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("                             How To Play: "), new Vector2(centerTextLeft, centerTextTop + spacingAbtTxt * ctrAbtTxt), Color.LightBlue);
                ctrAbtTxt += 1;
                ctrAbtTxt += 1;
                spriteBatch.DrawString(spriteFontBig, ("*Do tricks to get trick points before time runs out."), new Vector2(centerTextLeft, (centerTextTop + spacingAbtTxt * ctrAbtTxt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("*Do tricks to get trick points before time runs out."), new Vector2(centerTextLeft, centerTextTop + spacingAbtTxt * ctrAbtTxt), Color.LightBlue);
                ctrAbtTxt += 1;
                spriteBatch.DrawString(spriteFontBig, ("*Get big air to add a bonus to your trick score."), new Vector2(centerTextLeft, (centerTextTop + spacingAbtTxt * ctrAbtTxt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("*Get big air to add a bonus to your trick score."), new Vector2(centerTextLeft, centerTextTop + spacingAbtTxt * ctrAbtTxt), Color.LightBlue);
                ctrAbtTxt += 1;
                spriteBatch.DrawString(spriteFontBig, ("*Win golden paw medals to unlock more cute pictures of my cat."), new Vector2(centerTextLeft, (centerTextTop + spacingAbtTxt * ctrAbtTxt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("*Win golden paw medals to unlock more cute pictures of my cat."), new Vector2(centerTextLeft, centerTextTop + spacingAbtTxt * ctrAbtTxt), Color.LightBlue);
                ctrAbtTxt += 1;
                spriteBatch.DrawString(spriteFontBig, ("*You cant crash, but you get a trick bonus for purrfect landings."), new Vector2(centerTextLeft, (centerTextTop + spacingAbtTxt * ctrAbtTxt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("*You cant crash, but you get a trick bonus for purrfect landings."), new Vector2(centerTextLeft, centerTextTop + spacingAbtTxt * ctrAbtTxt), Color.LightBlue);
                ctrAbtTxt += 1;
                ctrAbtTxt += 1;
                spriteBatch.DrawString(spriteFontBig, ("                         Press A to Continue"), new Vector2(centerTextLeft, (centerTextTop + spacingAbtTxt * ctrAbtTxt) + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, ("                         Press A to Continue"), new Vector2(centerTextLeft, centerTextTop + spacingAbtTxt * ctrAbtTxt), Color.LightBlue);
            }
            // Trick name and points show while trickDisplayTimeC has not passed trickDisplayTimeL;
            // the name is shifted left by displayTOff and gets two shadows, one each side.
            if (gameManager.currentGameState == (int)eeGameStates.S_SledActive && physicsObject.trickDisplayTimeC <= physicsObject.trickDisplayTimeL)
            {
                spriteBatch.DrawString(spriteFontBig, physicsObject.displayTricks, new Vector2(465 - physicsObject.displayTOff + 1, 500 + 1), Color.Lerp(Color.Black, Color.DarkGray, .5f));
                spriteBatch.DrawString(spriteFontBig, physicsObject.displayTricks, new Vector2(465 - physicsObject.displayTOff - 1, 500 - 1), Color.Lerp(Color.Black, Color.DarkGray, .5f));
                spriteBatch.DrawString(spriteFontBig, physicsObject.displayTricks, new Vector2(465 - physicsObject.displayTOff, 500), Color.Lerp(Color.Yellow, Color.LightYellow, .75f));
                if (physicsObject.trickPointsCurrentDisplay > 0)
                {
                    spriteBatch.DrawString(spriteFontBig, physicsObject.trickPointsCurrentDisplay.ToString("0,0") + " Points", new Vector2(566 + 1, 550 + 1), Color.Lerp(Color.Black, Color.DarkGray, .5f));

                    spriteBatch.DrawString(spriteFontBig, physicsObject.trickPointsCurrentDisplay.ToString("0,0") + " Points", new Vector2(564 + 1, 548 + 1), Color.Lerp(Color.Black, Color.DarkGray, .5f));
                    spriteBatch.DrawString(spriteFontBig, physicsObject.trickPointsCurrentDisplay.ToString("0,0") + " Points", new Vector2(565, 550), Color.Lerp(Color.Yellow, Color.LightYellow, .75f));
                }
            }
            // Photo viewer: each photo is centred horizontally (x = 640 - width / 2). Photo 0 is
            // always visible; photo p > 0 needs a gold medal on course p - 1, otherwise it is
            // drawn half-faded with a lock notice.
            if (gameManager.currentGameState == 17)
            {
                if (GameManagerStatic.currentPhoto == 0)
                {
                    spriteBatch.Draw(texPhotos[GameManagerStatic.currentPhoto], new Vector2(640-(texPhotos[GameManagerStatic.currentPhoto].Width/2), 0), Color.White);
                }
                if (GameManagerStatic.currentPhoto > 0)
                {
                    if (CourseManagerStatic.GetMedalType(GameManagerStatic.currentPhoto - 1) == 1)
                    {
                        spriteBatch.Draw(texPhotos[GameManagerStatic.currentPhoto], new Vector2(640 - (texPhotos[GameManagerStatic.currentPhoto].Width / 2), 0), Color.White);

                    }
                    else {
                        spriteBatch.Draw(texPhotos[GameManagerStatic.currentPhoto], new Vector2(640 - (texPhotos[GameManagerStatic.currentPhoto].Width / 2), 0), Color.Lerp(Color.Black, Color.Transparent, 0.5f));
                        spriteBatch.DrawString(spriteFontBig, "                                Gold Paw Needed to Unlock", new Vector2(0, 341), Color.Blue);
                        spriteBatch.DrawString(spriteFontBig, "                                Gold Paw Needed to Unlock", new Vector2(0, 340), Color.LightBlue);
                    }
                }
                spriteBatch.DrawString(spriteFontBig, "       <<                                                                             >>", new Vector2(0, 341), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, "       <<                                                                             >>", new Vector2(0, 340), Color.LightBlue);
            }
            // Scrolling text, moved by aboutMyCatUD, which Update keeps within ±400.
            if (gameManager.currentGameState == 18)
            {
                spriteBatch.DrawString(spriteFontBig, menuManager.txtAboutMyCat, new Vector2(129, 72 + GameManagerStatic.aboutMyCatUD + 1), Color.Blue);
                spriteBatch.DrawString(spriteFontBig, menuManager.txtAboutMyCat, new Vector2(128, 72 + GameManagerStatic.aboutMyCatUD), Color.LightBlue);
            }
            // Back hint for course select and state 17; state 18 shows it only once the text is
            // scrolled below -200.
            if (gameManager.currentGameState == (int)eeGameStates.CourseSelect || gameManager.currentGameState == 18
                 || gameManager.currentGameState == 17)
            {
                if (gameManager.currentGameState != 18)
                {
                    spriteBatch.DrawString(spriteFontBig, "B-Back", new Vector2(1026, 601), Color.Blue);
                    spriteBatch.DrawString(spriteFontBig, "B-Back", new Vector2(1025, 600), Color.LightBlue);
                }
                if (gameManager.currentGameState == 18 && GameManagerStatic.aboutMyCatUD < -200)
                {
                    spriteBatch.DrawString(spriteFontBig, "B-Back", new Vector2(1026, 601), Color.Blue);
                    spriteBatch.DrawString(spriteFontBig, "B-Back", new Vector2(1025, 600), Color.LightBlue);
                }
            }
            
            // Buy prompt for trial play when the signed-in gamer may buy content. The states
            // excluded here (0, 5, 11, 17, 18) match those excluded from the Y handler in Update,
            // so the prompt appears only where Y acts on it.
            if (gameManager.currentGameState != 0 && GameManagerStatic.isTrial && gameManager.currentGameState != 11
                && g != null && g.Privileges.AllowPurchaseContent == true)
            {
                int movex = 0;
                if (gameManager.currentGameState != 11 && gameManager.currentGameState != 5 && gameManager.currentGameState != 18
                     && gameManager.currentGameState != 17)
                {
                    spriteBatch.DrawString(this.spriteFontBig, "Press Y to Buy", new Vector2(906, 73 + movex), Color.DarkGray);
                    spriteBatch.DrawString(this.spriteFontBig, "Press Y to Buy", new Vector2(905, 72 + movex), Color.Lerp(Color.LightBlue, Color.LightBlue, 0.5f));
                }
            }
            spriteBatch.End();

            // Lets registered components such as the GamerServicesComponent draw after the game's
            // own batch.
            base.Draw(gameTime);
        }

        /// <summary>
        /// Called every Update while saving is enabled, with the pending storage selector result.
        /// The device is taken from EndShowSelector only once the selector has finished, and
        /// runOnceStorage ensures that happens a single time. With a connected device the first
        /// call requests a load; requested saves then run before requested loads in the same call.
        /// Exceptions from either are left to the caller.
        /// </summary>
        private void GetDevice(IAsyncResult result)
        {
            if (result != null)
            {
                if (result.IsCompleted)
                {
                    if (runOnceStorage == 0)
                    {
                device = StorageDevice.EndShowSelector(result);


                        runOnceStorage++;
                    }
                }
            }

            // A null device means the selector has not finished yet or was never opened; nothing
            // is saved or loaded until one is connected.
            if (device != null && (device.IsConnected) )
            {

                if (GameManagerStatic.savingEnabled)
                {
                    if (GameManagerStatic.loadAttemptedMainMenu == false)
                    {
                        GameManagerStatic.loadAttemptedMainMenu = true;
                        GameManagerStatic.loadGameNow = true;
                    }
                    if (GameManagerStatic.saveGameNow)
                    {
                        DoSaveGame(device);
                    }
                    if (GameManagerStatic.loadGameNow)
                    {
                        DoLoadGame(device);
                    }
                }
                
            }
        }

        protected override void Initialize()
        {
            base.Initialize();
        }

        /// <summary>
        /// Storage state shared between Update, which opens the selector, and GetDevice, which
        /// finishes it and runs the save and load work.
        /// </summary>
        StorageDevice device;
        IAsyncResult result;
        object stateobj;

        int runOnceStorage = 0;
        /// <summary>
        /// Number of ice columns drawn by each pass in the sled frame; Draw resets both every
        /// frame.
        /// </summary>
        int timesDrawn = 0; int timesDrawn2 = 0;

        float swapTrueIndex0 = 0, swapFalseIndex0 = 0;
        int takeOffCount = 0;


        /// <summary>
        /// Loads every asset once. The slot numbers are part of the contract with the rest of the
        /// class: sound 0 and 1 are landings, 2 the short meow for menu presses and 3 the long meow
        /// for big air; medals go bronze, silver, gold in 0-2; photos 0-6 back the viewer's index;
        /// the SpriteBatch must exist before the first Draw.
        /// </summary>
        protected override void LoadContent()
        {
            soundEffects[0] = Content.Load<SoundEffect>("sfx_land1");
            soundEffects[1] = Content.Load<SoundEffect>("sfx_land2");
            soundEffects[3] = Content.Load<SoundEffect>("sfx_meowLong");
            soundEffects[2] = Content.Load<SoundEffect>("sfx_meowShort");
            texPhotos[0] = Content.Load<Texture2D>("c001");
            texPhotos[1] = Content.Load<Texture2D>("c002");
            texPhotos[2] = Content.Load<Texture2D>("c003");
            texPhotos[3] = Content.Load<Texture2D>("c004");
            texPhotos[4] = Content.Load<Texture2D>("c005");
            texPhotos[5] = Content.Load<Texture2D>("c006");
            texPhotos[6] = Content.Load<Texture2D>("c007");
            texSnowBox = Content.Load<Texture2D>("snowPixel");
            texMedals[0] = Content.Load<Texture2D>("bronze");
            texMedals[1] = Content.Load<Texture2D>("silver");
            texMedals[2] = Content.Load<Texture2D>("gold");
            songS[0] = Content.Load<Song>("song_mm");
            songS[1] = Content.Load<Song>("song_1");
            songS[2] = Content.Load<Song>("song_2");
            spriteBatch = new SpriteBatch(GraphicsDevice);
            texSnow = Content.Load<Texture2D>("snow");
            texColBall = Content.Load<Texture2D>("colBall");
            texCat = Content.Load<Texture2D>("acat");
            texToys[0] = Content.Load<Texture2D>("acat");
            texToys[1] = Content.Load<Texture2D>("laser");
            texCatW = Content.Load<Texture2D>("acatw");
            texBack = Content.Load<Texture2D>("texBackFree");
            texSwirl = Content.Load<Texture2D>("eyelaser");
            texCatBox = Content.Load<Texture2D>("catbox");
            texBullets[0] = Content.Load<Texture2D>("eyelaser");
            texBullets[1] = Content.Load<Texture2D>("objHeart");
            
            texEnemyArray[1] = Content.Load<Texture2D>("ePlane");
            
            texEnemyArray[0] = Content.Load<Texture2D>("pee");
            texEnemyArray[2] = Content.Load<Texture2D>("meow");
            texCatBack = Content.Load<Texture2D>("catbackZed");
            texCannon = Content.Load<Texture2D>("cannon_1e");
            texIceArray[0] = Content.Load<Texture2D>("ice");
            texIceArray[1] = Content.Load<Texture2D>("ice2");

            spriteFontBig = Content.Load<SpriteFont>("spriteFontBig");
        }

        /// <summary>
        /// Consumes the one-shot music requests from SoundManagerStatic. A play request starts the
        /// chosen song at its volume from volumeArray; a stop request is handled after it, so if
        /// both are set in the same frame the song ends up stopped.
        /// </summary>
        void PlaySongs()
        {
            if (SoundManagerStatic.playSongNow)
            {
                MediaPlayer.Play(songS[SoundManagerStatic.song2Play]);
                MediaPlayer.Volume = SoundManagerStatic.volumeArray[SoundManagerStatic.song2Play];
                SoundManagerStatic.playSongNow = false;
            }
            if (SoundManagerStatic.stopSongNow)
            {
                MediaPlayer.Stop();
                SoundManagerStatic.stopSongNow = false;
            }

        }

        /// <summary>
        /// Plays the requested sound once at soundVolume with no pitch shift and centred pan, then
        /// clears the request. For slots 0 and 1 a second instance starts immediately, so landing
        /// sounds play as two overlapping instances.
        /// </summary>
        void PlaySound()
        {
            if (playSound)
            {
                soundEffects[sound2Play].Play(soundVolume, 0.0f, 0.0f);
                if (sound2Play == 0 || sound2Play == 1)
                {
                    soundEffects[sound2Play].Play(soundVolume, 0.0f, 0.0f);
                }

                playSound = false;
            }
        }

        /// <summary>
        /// Lets any of the four pads claim the game by pressing Start; each one that does moves the
        /// game to the main menu. The checks run in order, so if several pads press together the
        /// highest-numbered one wins, e.g. pads one and three together give player three. The
        /// signed-in gamer for the chosen pad is then looked up; it is null when nobody is signed
        /// in on that pad.
        /// </summary>
        private void SetPlayerIndex()
        {
            if (GamePad.GetState(PlayerIndex.One).Buttons.Start == ButtonState.Pressed)
            {
                currentPlayerIndex = PlayerIndex.One;
                gameManager.currentGameState = (int)eeGameStates.MainMenu;
            }
            if (GamePad.GetState(PlayerIndex.Two).Buttons.Start == ButtonState.Pressed)
            {
                currentPlayerIndex = PlayerIndex.Two;
                gameManager.currentGameState = (int)eeGameStates.MainMenu;
            }
            if (GamePad.GetState(PlayerIndex.Three).Buttons.Start == ButtonState.Pressed)
            {
                currentPlayerIndex = PlayerIndex.Three;
                gameManager.currentGameState = (int)eeGameStates.MainMenu;
            }
            if (GamePad.GetState(PlayerIndex.Four).Buttons.Start == ButtonState.Pressed)
            {
                currentPlayerIndex = PlayerIndex.Four;
                gameManager.currentGameState = (int)eeGameStates.MainMenu;
            }
            g = Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[currentPlayerIndex];
        }

        protected override void UnloadContent()
        {
            
        }


        /// <summary>
        /// Per-frame logic. Input is captured first so every later step sees this frame's flags;
        /// then come the menu update, trial status, purchase, start screen and storage, the
        /// state-specific simulation, music, sound requests and frame counters, with sounds played
        /// last. The order matters because flags set early, such as playLandSound from Draw or
        /// APressed, are consumed further down.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {

            timeInc += elapsedTime;
            if (gameManager.exitGame)
            {
                this.Exit();
            }
            // Flags are cleared before capture so a press lasts exactly one Update.
            inputManager.Reset();
            elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
            prevGamePadState = currGamePadState;
            currGamePadState = GamePad.GetState(currentPlayerIndex);

            
            CaptureGamepadInput(elapsedTime);
            // A fresh A press in any menu-style state plays the short meow at 0.75 volume, at most
            // once per second. Gameplay states, 17 and 18 are left out.
            if (inputManager.APressed && soundDeleyCurrent > soundDelayLimit &&
                gameManager.currentGameState != (int)eeGameStates.LevelActive && gameManager.currentGameState != (int)eeGameStates.S_SledActive && gameManager.currentGameState != 17  && gameManager.currentGameState != 18)
            {
                playSound = true;
                soundVolume = 0.75f;
                sound2Play = 2;
                soundDeleyCurrent = 0f;
                soundDelayLimit = 1f;
            }
            menuManager.Update(gameManager, inputManager);

            // Trial status is copied every frame so a purchase made in the Guide takes effect at
            // once.
            if (Guide.IsTrialMode)
            {
                GameManagerStatic.isTrial = true;
            }
            if (!Guide.IsTrialMode)
            {
                GameManagerStatic.isTrial = false;
            }
            if (inputManager.YPressed)
            {
                if (GameManagerStatic.isTrial)
                {
                    // The signed-in gamer is looked up again here, because the player may have
                    // signed in or out since SetPlayerIndex ran.
                    g = Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[currentPlayerIndex];
                    if (g != null && g.Privileges.AllowPurchaseContent == true
                        && gameManager.currentGameState != 0 && gameManager.currentGameState != 18 && gameManager.currentGameState != 11 && gameManager.currentGameState != 5
                         && gameManager.currentGameState != 17)
                    {
                        Guide.ShowMarketplace(currentPlayerIndex);
                    }
                }

            }
            // On the frame Start is pressed the pad is claimed, the menu song is requested and, if
            // the Guide is closed, the storage selector opens for a signed-in gamer; without one,
            // saving is turned off. SetPlayerIndex also moves the state to the main menu, so this
            // branch runs for a single frame.
            if (gameManager.currentGameState == (int)eeGameStates.StartScreen)
            {
                SetPlayerIndex();
                if (GamePad.GetState(currentPlayerIndex).Buttons.Start == ButtonState.Pressed)
                {
                    SoundManagerStatic.playSongNow = true;
                    SoundManagerStatic.song2Play = 0;
                }
                if (GamePad.GetState(currentPlayerIndex).Buttons.Start == ButtonState.Pressed)
                {
                    if (Guide.IsVisible == false)
                    {
                    device = null;
                        if (Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[currentPlayerIndex] != null)
                        {
                            result = StorageDevice.BeginShowSelector(currentPlayerIndex, null, null);
                        }
                        else
                        {
                            GameManagerStatic.savingEnabled = false;
                        }
                       
                }
            }
            }
            // Any storage error, including a rethrown load failure, sends the game to the error
            // screen rather than ending it.
            try
            {
                if (GameManagerStatic.savingEnabled == true)
                {
                    GetDevice(result);
                }
            }
            catch
            {
                gameManager.currentGameState = (int)eeGameStates.SaveLoadError;
            }
            
            // One-frame setup state: equips the heart gun left and the swirl gun right and resets
            // enemies, then hands over to level mode.
            if (gameManager.currentGameState == (int)eeGameStates.PrepareLevel)
            {
                gameManager.currentGameState = (int)eeGameStates.LevelActive;
                weaponManager.equipWeapon((int)eeWeapons.HeartGun, (int)eeEquipSlots.Left);
                weaponManager.equipWeapon((int)eeWeapons.SwirlGun, (int)eeEquipSlots.Right);
                enemyManager.Reset();
            }
            if (gameManager.currentGameState == (int)eeGameStates.LevelActive)
            {

                UpdateCatMovement();
                catManager.CatBlur(elapsedTime);

                // Bullets already in flight move before new ones are fired, so a new shot first
                // moves on the next frame.
                weaponManager.UpdateBullets(elapsedTime, (int)eeEquipSlots.Right, catManager);
                weaponManager.UpdateBullets(elapsedTime, (int)eeEquipSlots.Left, catManager);
                weaponManager.ShootWeapon(elapsedTime, inputManager, catManager, (int)eeEquipSlots.Right);
                weaponManager.ShootWeapon(elapsedTime, inputManager, catManager, (int)eeEquipSlots.Left);

                enemyManager.UpdateEnemies(elapsedTime, catManager);

                UpdateCannonMovement();
            }
            // One-frame sled setup: places the camera at (0, 225), replaces the physics object,
            // freezes rotation until the frame wait passes, builds the chosen course, requests
            // song 2 for HCM courses or 1 for MK courses, and selects the ice texture.
            if (gameManager.currentGameState == (int)eeGameStates.S_PrepareSled)
            {
                InputManagerStatic.globalCurrentOffset = new Vector2(0, 225);
                physicsObject = new PhysicsObject(0, 25f);
                physicsObject.rotFreeze = true;
                GameManagerStatic.currentFrameWait = 0;
                gameManager.currentGameState = (int)eeGameStates.S_SledActive;
                courseManager = new CourseManager(100, CourseManagerStatic.currentCourse, 120);
                SoundManagerStatic.playSongNow = true;
                if (courseManager.courseID == (int)eeCourses.HCM1 || courseManager.courseID == (int)eeCourses.HCM2 || courseManager.courseID == (int)eeCourses.HCM3)
                {
                    SoundManagerStatic.song2Play = 2;
                }
                if (courseManager.courseID == (int)eeCourses.MK1 || courseManager.courseID == (int)eeCourses.MK2 || courseManager.courseID == (int)eeCourses.MK3)
                {
                    SoundManagerStatic.song2Play = 1;
                }
                courseManager.SetIce2Draw();
                
                

            }
            // Stick input is turned into rotation and speed by UpdateGlobalOffset before
            // physicsObject.Update reads them, and the course timer advances after the physics
            // step. Opening the Guide pauses the run, which halts this whole branch until
            // unpaused.
            if (gameManager.currentGameState == (int)eeGameStates.S_SledActive && gameManager.isPaused == false)
            {
                physicsObject.lastFrameState = physicsObject.state;
                UpdateCatMovement();
                catManager.CatBlur(elapsedTime);

                UpdateCannonMovement();

                UpdateGlobalOffset();
                
                physicsObject.Update(courseManager, elapsedTime, inputManager);

                courseManager.Update(elapsedTime, gameManager);

                physicsObject.UpdatePixelEffect(elapsedTime);
                if (Guide.IsVisible)
                {
                    gameManager.isPaused = true;
                }
            }

            // timeLeft is held at 0 so the summary and HUD never show a negative time.
            if (gameManager.currentGameState == (int)eeGameStates.S_WrapUp)
            {
                courseManager.UpdateWrapUp(physicsObject);
                if (courseManager.timeLeft < 0)
                {
                    courseManager.timeLeft = 0;
                }
            }

            // Scrolls state 18's text by up to 5 px per frame with the left stick, limited to
            // ±400.
            if (gameManager.currentGameState == 18)
            {
                GameManagerStatic.aboutMyCatUD += currGamePadState.ThumbSticks.Left.Y * 5;
                if (GameManagerStatic.aboutMyCatUD >= 400)
                {
                    GameManagerStatic.aboutMyCatUD = 400;
                }
                if (GameManagerStatic.aboutMyCatUD <= -400)
                {
                    GameManagerStatic.aboutMyCatUD = -400;
                }
                
            }

            PlaySongs();
            // More than 3 seconds of continuous air time plays the long meow, then blocks new
            // sounds for 3 seconds.
            if (physicsObject.currentAirTime > 3f && soundDeleyCurrent > soundDelayLimit)
            {
                playSound = true;
                soundVolume = 0.55f;
                sound2Play = 3;
                soundDeleyCurrent = 0f;
                soundDelayLimit = 3f;
            }
            // Both counters grow every frame and the one matching the current state is zeroed, so
            // each holds the number of consecutive frames spent off or on the ground.
            physicsObject.framesInAir += 1;
            physicsObject.framesOnGround += 1;
            if (physicsObject.state == (int)eePOStates.OnGround)
            {
                physicsObject.framesInAir = 0;
            }
            if (physicsObject.state == (int)eePOStates.InAir)
            {
                physicsObject.framesOnGround = 0;
            }
            // A landing after more than 25 airborne frames plays a landing sound at 0.5 volume;
            // the short 0.25 s limit lets quick repeated landings each be heard. Both roll
            // outcomes select slot 0.
            if (playLandSound && physicsObject.framesInAirOnLand > 25 && soundDeleyCurrent > soundDelayLimit)
            {
                playSound = true;
                playLandSound = false;
                soundVolume = 0.5f;
                int landSoundRoll = ran.Next(0, 10);
                if (landSoundRoll > 4)
                {
                    sound2Play = 0;
                }
                if (landSoundRoll < 5)
                {
                    sound2Play = 0;
                }

                soundDeleyCurrent = 0f;
                soundDelayLimit = .25f;
            }
            PlaySound();
            // Counts up after any sound was started this frame, so the delay is measured from this
            // point.
            soundDeleyCurrent += elapsedTime;
            
            base.Update(gameTime);
        }

        /// <summary>
        /// Turns the cannon by stick X / rotInc while the stick is beyond the dead zone, then
        /// clamps the angle to maxUP from below and minUP from above; the upper clamp runs last, so
        /// it wins if the two limits cross.
        /// </summary>
        private void UpdateCannonMovement()
        {
            if (Math.Abs(currGamePadState.ThumbSticks.Left.X) > cannon.deadZone)
            {
                cannon.currentRot += currGamePadState.ThumbSticks.Left.X / cannon.rotInc;
                    
            }

            if (cannon.currentRot < cannon.maxUP)
            {
                cannon.currentRot = cannon.maxUP;
            }
            if (cannon.currentRot > cannon.minUP)
            {
                cannon.currentRot = cannon.minUP;
            }
        }

        /// <summary>
        /// Shared by level and sled modes. Held D-pad directions pick the toy (up 0, down 1) and
        /// the background (right 0, left 1). The left stick moves the toy by catSpeed per frame,
        /// 2.5 times faster with the right shoulder held; Y is subtracted because stick-up is
        /// positive while screen Y grows downward. The position is then clamped to x -20 to 1180
        /// and y -10 to 650.
        /// </summary>
        private void UpdateCatMovement()
        {
            if (currGamePadState.DPad.Up == ButtonState.Pressed)
            {
                GameManagerStatic.toy2Draw = 0;
            }
            if (currGamePadState.DPad.Down == ButtonState.Pressed)
            {
                GameManagerStatic.toy2Draw = 1;
            }
            if (currGamePadState.DPad.Right == ButtonState.Pressed)
            {
                GameManagerStatic.back2Draw = 0;
            }
            if (currGamePadState.DPad.Left == ButtonState.Pressed)
            {
                GameManagerStatic.back2Draw = 1;
            }
            float spdMod = 1;
            if (currGamePadState.Buttons.RightShoulder == ButtonState.Pressed)
            {
                spdMod = 2.5f;
            }
            catManager.position.X += currGamePadState.ThumbSticks.Left.X * catManager.catSpeed * spdMod;
            catManager.position.Y -= currGamePadState.ThumbSticks.Left.Y * catManager.catSpeed * spdMod;

            if (catManager.position.X <= -20)
            {
                catManager.position.X = -20;
            }
            if (catManager.position.X >= (1280 - 100))
            {
                catManager.position.X = (1280 - 100);
            }
            if (catManager.position.Y <= -10)
            {
                catManager.position.Y = -10;
            }
            if (catManager.position.Y >= (720 - 70))
            {
                catManager.position.Y = (720 - 70);
            }
        }

        /// <summary>
        /// Turns the left stick and triggers into sled rotation and speed. In the air the tilt
        /// follows the stick quickly (X / 8 per frame), and stick pushes past 0.05 are summed
        /// separately into forward and backward totals. On the ground the tilt moves slowly (X /
        /// 30) and only while inside ±rotLimit, so it can overshoot by at most one step. The left
        /// trigger brakes by up to 0.05 per frame; the right boosts by the same amount only while
        /// speed is under 15, e.g. full boost at 14.99 reaches 15.04 and stops there.
        /// </summary>
        private void UpdateGlobalOffset()
        {
            if (physicsObject.state == (int)eePOStates.InAir)
            {
                physicsObject.rotMod += currGamePadState.ThumbSticks.Left.X/8;
                if (currGamePadState.ThumbSticks.Left.X > 0.05f)
                {
                    physicsObject.continuousRotationF += currGamePadState.ThumbSticks.Left.X;
                }
                if (currGamePadState.ThumbSticks.Left.X < -0.05f)
                {
                    physicsObject.continuousRotationB += currGamePadState.ThumbSticks.Left.X;
                }
                
            }
            if (physicsObject.state == (int)eePOStates.OnGround)
            {
                if (currGamePadState.ThumbSticks.Left.X < 0 && physicsObject.rotMod > -physicsObject.rotLimit)
                {
                    physicsObject.rotMod += currGamePadState.ThumbSticks.Left.X/30;
                }
                if (currGamePadState.ThumbSticks.Left.X > 0 && physicsObject.rotMod < physicsObject.rotLimit)
                {
                    physicsObject.rotMod += currGamePadState.ThumbSticks.Left.X/30;
                }
                physicsObject.speedCurrent -= (currGamePadState.Triggers.Left / 20);
                if (physicsObject.speedCurrent < 15)
                {
                    physicsObject.speedCurrent += (currGamePadState.Triggers.Right /20);
                }
            }
        }
    }
}
