/*
 * Represents one scripted task the player is given in a level. The constructor picks briefing text
 * and screen rectangles for the chosen EventType. Draw prints a one-line progress readout, and
 * TestEvent checks whether the goal is met. Both read live counters and flags from the UFO passed
 * in, so each call reflects the UFO's state at that moment. When TestEvent finds the goal met it
 * sets EventComplete and adds EVENT_POINTS to the UFO, may unlock a UFO ability or bring in the
 * next enemy, and starts NextEventTimer. Later calls only count that timer down.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Abduction
{
    /// <summary>
    /// Used for describing events that take place in the level.
    /// </summary>
    public class Event
    {
        // How many points the player earns for completing this event
        private const int EVENT_POINTS = 500;

        // Once thre previous event ends, the time until the next event triggers
        private const float INITIAL_NEXT_EVENT_TIME = 1f;

        /// <summary>
        /// Font used by both branches of Draw. It is loaded once in the constructor, so Draw
        /// depends on the constructor having been given a ContentManager whose content root holds
        /// fonts\EventText. All text this class puts on screen goes through this one font, so
        /// changing the asset changes every progress line and the completion line together.
        /// </summary>
        SpriteFont EventText;

        #region Properties, Enumeration
        /// <summary>
        /// Values are explicit and start at 1, so the default value 0 of an uninitialised EventType
        /// matches no member. Such a value falls through every switch in the class: the constructor
        /// leaves Message empty, Draw prints an empty line, and TestEvent never completes it. The
        /// same type drives three switches, for the briefing, the progress line and the completion
        /// check. A new member needs a case in each of them to get text, a readout and a way to
        /// finish.
        /// </summary>
        public enum EventType
        {
            AbductFiveCows = 1,
            KillFiveFarmers = 2,
            FlyToBoxes = 3,
            PickUpObjects = 4,
            MoveObjects = 5,
            AbductMoreCows = 6,
            KillAllEnemies = 7,
            PickUpAliens = 8,
            KillBirds = 9,
            TurboThroughShots = 10,
            UseTurbo = 11,
            /// <summary>
            /// Level1Complete through Level4Complete share one case in TestEvent with
            /// TutorialComplete. That case completes on the first check and awards no points, and
            /// Draw has no progress text for them. They work as announcements shown through Message
            /// rather than as goals.
            /// </summary>
            Level1Complete = 12,
            Level2Complete = 13,
            Level3Complete = 14,
            Level4Complete = 15,
            PickupTruckAttack = 16,
            DestroyBeer = 17,
            AbductCheerleaders = 18,
            KillJocks = 19,
            DropRockHigh = 20,
            DropObjectOnFarmers = 21,
            KillMascot = 22,
            KillPolice = 23,
            BlockShots = 24,
            DoubleAbduction = 25,
            StackBlocks = 26,
            AbductTownspeople = 27,
            DestroyHelicopter = 28,
            KillSoldiers = 29,
            RescueAliens = 30,
            DestroyTurrents = 31,
            DestroyBunker = 32,
            FlashBomb = 33,
            DestroyTank = 34,
            TutorialComplete = 35,
            PickUpRocks = 36
        }

        /// <summary>
        /// Chosen at construction, and the briefing text and rectangles are built from it only
        /// then. Assigning CurrentEvent later changes what Draw and TestEvent check. Message,
        /// TrialMessage and HighlightRectangles keep describing the event the object was built
        /// with.
        /// </summary>
        EventType currentEvent;

        public EventType CurrentEvent
        {
            get { return currentEvent; }
            set { currentEvent = value; }
        }

        /// <summary>
        /// Gate for both Draw and TestEvent. False means the goal is still checked and progress is
        /// shown. True switches Draw to the fixed completion line and switches TestEvent to
        /// counting down NextEventTimer. Within the class only TestEvent sets it to true. If it is
        /// set back to false through the property, checking resumes, and a second completion would
        /// add EVENT_POINTS again.
        /// </summary>
        bool eventComplete;

        public bool EventComplete
        {
            get { return eventComplete; }
            set { eventComplete = value; }
        }

        /// <summary>
        /// Set to 1 by the constructor; nothing else in the class reads or changes it.
        /// </summary>
        int sequence;

        public int Sequence
        {
            get { return sequence; }
            set { sequence = value; }
        }

        /// <summary>
        /// Built with repeated += in the constructor, starting from string.Empty, with
        /// Environment.NewLine ending each display line. Two newlines in a row make the blank line
        /// between paragraphs, so line breaks come only from these explicit newlines.
        /// </summary>
        string message;

        /// <summary>
        /// The event message to display to the player.
        /// </summary>
        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        /// <summary>
        /// Only the Level1Complete case assigns it, so for every other event it stays null. That
        /// case copies Message as it stands partway through, then adds its own closing paragraphs.
        /// The two texts share their opening and differ afterwards.
        /// </summary>
        string trialMessage;

        public string TrialMessage
        {
            get { return trialMessage; }
            set { trialMessage = value; }
        }

        /// <summary>
        /// Starts at 0 and is set to INITIAL_NEXT_EVENT_TIME on the TestEvent call that marks
        /// completion. Each later TestEvent call lowers it by elapsedTime while it is still
        /// positive. Only the value before the subtraction is tested, so it can end slightly below
        /// zero: 0.01 minus 0.016 leaves -0.006, after which it is no longer changed.
        /// </summary>
        float nextEventTimer;

        /// <summary>
        /// Used to delay between events
        /// </summary>
        public float NextEventTimer
        {
            get { return nextEventTimer; }
            set { nextEventTimer = value; }
        }

        /// <summary>
        /// Replaced with a new StringBuilder on every Draw call while the event is incomplete, so
        /// text never builds up across frames. Once the event completes, Draw stops touching it and
        /// it keeps the last progress text that was built.
        /// </summary>
        StringBuilder eventString;

        public StringBuilder EventString
        {
            get { return eventString; }
            set { eventString = value; }
        }

        /// <summary>
        /// Filled only by the constructor, with at most two rectangles per event. Each rectangle is
        /// x, y, width and height in XNA Rectangle order, and all are 32 high. TutorialComplete,
        /// the level-end events and members with no case add none, so code using the list must cope
        /// with it being empty.
        /// </summary>
        List<Rectangle> highlightRectangles;

        public List<Rectangle> HighlightRectangles
        {
            get { return highlightRectangles; }
            set { highlightRectangles = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Sets defaults, loads the font, then builds the briefing for initialEvent in a single
        /// switch. Members with no case there, such as KillAllEnemies, MoveObjects and
        /// PickUpObjects, get an empty Message and no rectangles. The switch runs only here, so the
        /// briefing always matches the event passed in, not any later value of CurrentEvent.
        /// </summary>
        public Event(ContentManager contentManager, EventType initialEvent)
        {
            // Starting from string.Empty means an event with no case in the switch ends with an
            // empty Message rather than null.
            Message = string.Empty;
            EventComplete = false;
            // ContentManager.Load caches assets by name. Building several Event objects with the
            // same manager reuses one SpriteFont instead of reading the asset again each time.
            EventText = contentManager.Load<SpriteFont>(@"fonts\EventText");
            CurrentEvent = initialEvent;
            Sequence = 1;

            // Created before the switch so every case can add to it. Events without rectangles
            // still expose an empty list, not null.
            HighlightRectangles = new List<Rectangle>();

            switch (CurrentEvent)
            {
                // The text asks for five cows, matching the AbductionCounter >= 5 test in
                // TestEvent and the 5 minus counter readout in Draw. Changing the target means
                // editing all three places, or the briefing, the readout and completion will
                // disagree.
                case EventType.AbductFiveCows:
                    Message += "Now it's time for the task we Aliens do best," + Environment.NewLine;
                    Message += "abducting earth creatures for our own amusement." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Lower your tractor beam. Hold your beam on a cow" + Environment.NewLine;
                    Message += "until it is pulled up to you. The cows will" + Environment.NewLine;
                    Message += "then be taken aboard when they reach your saucer." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Abduct five cows and then we'll move on to your " + Environment.NewLine;
                    Message += "next task.";

                    // Rectangle arguments are x, y, width and height. All switch sections share
                    // one declaration scope in C#, so the messageRectangle variables in different
                    // cases must keep unique names, which is why each case uses its own numbered
                    // name.
                    Rectangle messageRectangle = new Rectangle(470, 334, 213, 32);
                    HighlightRectangles.Add(messageRectangle);
                    break;
                // Asks for five more cows, yet Draw and TestEvent use the same absolute
                // AbductionCounter and the same target of 5 as AbductFiveCows. This class does not
                // reset the counter, so the task means five more only if AbductionCounter is back
                // at zero when this event starts.
                case EventType.AbductMoreCows:
                    Message += "Seems you've really angered some farmers by " + Environment.NewLine;
                    Message += "taking their cattle.";
                    Message += Environment.NewLine + Environment.NewLine;
                    Message += "Let's take some more, that will really tick" + Environment.NewLine;
                    Message += "them off. Abduct five more cows.";
                    Message += Environment.NewLine + Environment.NewLine;
                    Message += "Be careful of the farmer's gunfire... if they hit" + Environment.NewLine;
                    Message += "your saucer, you will temporarily lose power to" + Environment.NewLine;
                    Message += "your tractor beam.";

                    Rectangle messageRectangle6 = new Rectangle(587, 244, 293, 32);
                    HighlightRectangles.Add(messageRectangle6);
                    break;
                // TestEvent sees the areas only through its activeWayPointCount argument and
                // completes when that count is 0. At the same moment it sets EnableTurbo on the
                // UFO, and the turbo is what the UseTurbo and TurboThroughShots briefings ask the
                // player to use.
                case EventType.FlyToBoxes:
                    Message += "Normally I'd never allow the worst pilot in the " + Environment.NewLine;
                    Message += "galaxy to fly one of our top of the line flying" + Environment.NewLine;
                    Message += "saucers, but now that I'm married to your sister" + Environment.NewLine;
                    Message += "and you're family, I have to.";
                    Message += Environment.NewLine + Environment.NewLine;
                    Message += "Use the left analog stick to move your saucer in " + Environment.NewLine;
                    Message += "any direction. Fly into each of the glowing red " + Environment.NewLine;
                    Message += "areas on the map. They're a bit scattered, so you" + Environment.NewLine;
                    Message += "might have to search a little. When you have " + Environment.NewLine;
                    Message += "completed that task, I will have another for you.";
                    Message += Environment.NewLine + Environment.NewLine;
                    Message += "And be careful with that thing, it costs more " + Environment.NewLine;
                    Message += "Space Credits than you'll make in a lifetime!";

                    Rectangle messageRectangle2 = new Rectangle(642, 306, 386, 32);
                    HighlightRectangles.Add(messageRectangle2);
                    Rectangle messageRectangle3 = new Rectangle(470, 336, 76, 32);
                    HighlightRectangles.Add(messageRectangle3);
                    break;
                // Draw and TestEvent read progress for this task from SoldierKillCounter, needing
                // 5. The briefing allows either dropping a farmer or dropping hay, and completion
                // depends only on that counter reaching 5, whichever way the kills are counted.
                // Completing also activates the PickupTruck enemy that PickupTruckAttack later
                // waits on.
                case EventType.KillFiveFarmers:
                    Message += "Those farmers sure are annoying. Let's return the " + Environment.NewLine;
                    Message += "the favor by slaughtering several of them in a " + Environment.NewLine;
                    Message += "brutal display of alien superiority." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Pick up a farmer using your tractor beam. Notice " + Environment.NewLine;
                    Message += "how he stops shooting while in your grasp. That's" + Environment.NewLine;
                    Message += "because he'se too busy soiling himself in fear" + Environment.NewLine;
                    Message += "to keep attacking. Lift him high into the air, " + Environment.NewLine;
                    Message += "turn off your tractor beam, and watch him fall to" + Environment.NewLine;
                    Message += "his demise. Maniacal laughter afterward is optional." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "You may repeat this technique for five farmers or" + Environment.NewLine;
                    Message += "feel free to mix things up and drop hay on some instead." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Either way, make five go splat and we'll move on." + Environment.NewLine;

                    Rectangle messageRectangle7 = new Rectangle(582, 456, 451, 32);
                    HighlightRectangles.Add(messageRectangle7);
                    break;
                // The briefing names no count, but Draw and TestEvent both need five abductions
                // from AbductionCounter.
                case EventType.PickUpAliens:
                    Message += "Now that you have the hang of your tractor beam," + Environment.NewLine;
                    Message += "or as much a hang of a tractor beam one of such" + Environment.NewLine;
                    Message += "inferior intelect could have, let's rescue our " + Environment.NewLine;
                    Message += "alien friends from the moon." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "After all, aliens don't belong on the moon. Why" + Environment.NewLine;
                    Message += "are they here in the first place? It makes no sense" + Environment.NewLine;
                    Message += "at all! Quit pondering such trivial questions" + Environment.NewLine;
                    Message += "and just do your job." + Environment.NewLine;
                    Message += Environment.NewLine;

                    Rectangle messageRectangle8 = new Rectangle(858, 186, 142, 32);
                    HighlightRectangles.Add(messageRectangle8);
                    Rectangle messageRectangle9 = new Rectangle(470, 216, 156, 32);
                    HighlightRectangles.Add(messageRectangle9);
                    break;
                // The five rocks in the text match PickupCounter >= 5 in TestEvent. Only the
                // pickup counter is checked here, so the drop the text describes is not tested by
                // this class.
                case EventType.PickUpRocks:
                    Message += "Now that you've proven to be just barely competent" + Environment.NewLine;
                    Message += "enough to fly a UFO, let's learn something new." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Hold A to lower your tractor beam. When it comes in " + Environment.NewLine;
                    Message += "contact with something liftable, that object will shake " + Environment.NewLine;
                    Message += "briefly then quickly rise up to your UFO. The heavier the" + Environment.NewLine;
                    Message += "object, the longer it will take." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Release A to drop the object. Some objects will break " + Environment.NewLine;
                    Message += "and life forms will die if dropped from high enough. " + Environment.NewLine;
                    Message += "Helpless life forms will be taken aboard your UFO " + Environment.NewLine;
                    Message += "for experimentation and possible mutilation." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Pick up and drop five moon rocks. Be careful not to" + Environment.NewLine;
                    Message += "hurt our aliens friends when you put the rocks " + Environment.NewLine;
                    Message += "back down." + Environment.NewLine;

                    Rectangle messageRectangle13 = new Rectangle(470, 514, 414, 32);
                    HighlightRectangles.Add(messageRectangle13);
                    break;
                // The five birds in the text match BirdKilledCounter >= 5 in TestEvent and the 5
                // minus counter readout in Draw.
                case EventType.KillBirds:
                    Message += "Welcome to your first mission on Earth, let's try and " + Environment.NewLine;
                    Message += "make sure it's not your last. Now that the pleasantries " + Environment.NewLine;
                    Message += "are over, let's get down to business..." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Birds really annoy me, always chirping and flying and " + Environment.NewLine;
                    Message += "brightening the lives of humans. Teach those annoying " + Environment.NewLine;
                    Message += "creatures a lesson by splattering them on your UFO.";
                    Message += Environment.NewLine + Environment.NewLine;
                    Message += "Pickup a little speed and hit the birds. Splatter five" + Environment.NewLine;
                    Message += "to move on to the next task.";
                    Message += Environment.NewLine + Environment.NewLine;

                    Rectangle messageRectangle10 = new Rectangle(927, 365, 153, 32);
                    HighlightRectangles.Add(messageRectangle10);
                    break;
                // The five bullets in the text match TurboThroughCounter >= 5 in TestEvent and the
                // matching countdown in Draw.
                case EventType.TurboThroughShots:
                    Message += "Those jocks sure are firing a lot at your UFO." + Environment.NewLine;
                    Message += "Remember that if you get in trouble, you can use" + Environment.NewLine;
                    Message += "your Turbo to go through small arms fire." + Environment.NewLine;
                    Message += "Hold down Y and press any direction to use Turbo. " + Environment.NewLine;
                    Message += "Fly through 5 bullets while using Turbo to show" + Environment.NewLine;
                    Message += "the Earthlings how weak their weapons are." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "This is a good technique you can use to avoid" + Environment.NewLine;
                    Message += "becoming the next Roswell incident." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Believe it or not, I wouldn't want to see that" + Environment.NewLine;
                    Message += "happen. Not because I care about you, but because" + Environment.NewLine;
                    Message += "I don't want your sister dragging me to your funeral," + Environment.NewLine;
                    Message += "which would probably be as boring as you are." + Environment.NewLine;

                    Rectangle messageRectangle4 = new Rectangle(470, 244, 474, 32);
                    HighlightRectangles.Add(messageRectangle4);
                    break;
                // Completion tests currentUFO.Turbo <= 0, so any way the bar reaches empty counts.
                // Completing also sets EnableTractorBeam on the UFO. Draw shows fixed text because
                // it has no target to subtract from.
                case EventType.UseTurbo:
                    Message += "When Earthlings start attacking, a coward like you" + Environment.NewLine;
                    Message += "will want to tuck tail and run. Luckily for you, your" + Environment.NewLine;
                    Message += "UFO has a few tricks to save your ugly green hide." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Hold down Y and press any direction to use Turbo, " + Environment.NewLine;
                    Message += "which propels your craft at speeds your tiny brain " + Environment.NewLine;
                    Message += "could not possibly fathom. While using Turbo, your" + Environment.NewLine;
                    Message += "UFO will also become invulnerable to small arms fire.";
                    Message += Environment.NewLine + Environment.NewLine;
                    Message += "You have a limited amount of self-recharging Turbo" + Environment.NewLine;
                    Message += "as measured by the green bar on your HUD. If this" + Environment.NewLine;
                    Message += "runs out, your speed will return to normal.";
                    Message += Environment.NewLine + Environment.NewLine;
                    Message += "Hold down Y and use all your Turbo. This task is" + Environment.NewLine;
                    Message += "so easy that I doubt even you could screw it up." + Environment.NewLine;
                    Message += Environment.NewLine + Environment.NewLine;

                    Rectangle messageRectangle5 = new Rectangle(470, 514, 442, 32);
                    HighlightRectangles.Add(messageRectangle5);
                    break;
                // Adds no rectangles. In TestEvent this type completes on its first check with no
                // points, so the briefing text is what the player actually gets from it.
                case EventType.TutorialComplete:
                    Message += "Congratulations, you completed the very same set of" + Environment.NewLine;
                    Message += "tasks that alien children routinely complete while" + Environment.NewLine;
                    Message += "blindfolded. At least you didn't struggle too much " + Environment.NewLine;
                    Message += "or make yourself look a bigger fool than you" + Environment.NewLine;
                    Message += "already are. " + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "If you're not too scared, press X to move on to your" + Environment.NewLine;
                    Message += "first real set of tasks... tasks that will most " + Environment.NewLine;
                    Message += "certainly get you killed and force me to comfort your" + Environment.NewLine;
                    Message += "sister for both hours she'll mourn your dead green hide.";
                    Message += Environment.NewLine + Environment.NewLine;
                    Message += "Or you can just stay here on the safety of the moon," + Environment.NewLine;
                    Message += "cowering in fear like you have for the majority of " + Environment.NewLine;
                    Message += "your life." + Environment.NewLine;
                    break;
                // Message is built in two parts, and TrialMessage is filled between them. That
                // order matters, because TrialMessage += Message copies only the first paragraph
                // present at that moment. The trial closing then follows it, and Message goes on
                // with its own closing.
                case EventType.Level1Complete:
                    Message += "I must say, I'm impressed someone as dim-" + Environment.NewLine;
                    Message += "witted as you was able to complete all the farmland " + Environment.NewLine;
                    Message += "tasks. This probably speaks more to the inferiority" + Environment.NewLine;
                    Message += "of humans than it does to your abilities. " + Environment.NewLine;
                    Message += Environment.NewLine;
                    // TrialMessage is still null here, and C# string concatenation treats null as
                    // empty, so this first += simply takes a copy of the current Message.
                    TrialMessage += Message;
                    TrialMessage += "At this point, if you actually purchased the game you" + Environment.NewLine;
                    TrialMessage += "could press X and go to the next level, which I assure" + Environment.NewLine;
                    TrialMessage += "you is ten times cooler than this level.";
                    TrialMessage += Environment.NewLine + Environment.NewLine;
                    TrialMessage += "Instead, now you're going to have to see a 'Buy Now'" + Environment.NewLine;
                    TrialMessage += "screen when you press X. That's almost as lame as " + Environment.NewLine;
                    TrialMessage += "your piloting skills.";
                    TrialMessage += Environment.NewLine + Environment.NewLine;
                    Message += "You can keep playing around on the farm if you like. " + Environment.NewLine;
                    Message += "Some extra practice wouldn't hurt. When you're ready" + Environment.NewLine;
                    Message += "for the next level, just press X.";
                    Message += Environment.NewLine + Environment.NewLine;
                    break;
                case EventType.Level2Complete:
                    Message += "Wow, you've completed a second set of tasks here " + Environment.NewLine;
                    Message += "on Earth. Perhaps you're not as worthless as I " + Environment.NewLine;
                    Message += "tell everyone you are. You probably are... but maybe," + Environment.NewLine;
                    Message += "just maybe deep down there is a tiny sliver of hope" + Environment.NewLine;
                    Message += "for you." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Feel free to keep annoying the humans as long as" + Environment.NewLine;
                    Message += "you like... the longer you annoy the humans, the" + Environment.NewLine;
                    Message += "less you can annoy me." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Press X when you're ready to go to the next level," + Environment.NewLine;
                    Message += "if you're alien enough that is.";
                    Message += Environment.NewLine + Environment.NewLine;
                    break;
                case EventType.Level3Complete:
                    Message += "Well it seems that you haven't totally" + Environment.NewLine;
                    Message += "embarrassed yourself once again. If you keep" + Environment.NewLine;
                    Message += "this up, maybe one day I will admit to others" + Environment.NewLine;
                    Message += "that we're family without having to hold my" + Environment.NewLine;
                    Message += "head in shame and mumble curse words under" + Environment.NewLine;
                    Message += "my breath." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "You can continue to annoy earthlings and " + Environment.NewLine;
                    Message += "collect probe victims if you like. When you're " + Environment.NewLine;
                    Message += "done, press X to go to the next level." + Environment.NewLine;
                    break;
                case EventType.Level4Complete:
                    Message += "Well I'll be, you actually did something right." + Environment.NewLine;
                    Message += "Thanks to your actions, a great number of Aliens." + Environment.NewLine;
                    Message += "live to abduct another day and a terrible human" + Environment.NewLine;
                    Message += "menace has been thwarted." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Don't let this go to your head though, I still think" + Environment.NewLine;
                    Message += "you're a screw-up... " + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Just not as big a screw-up as I used to." + Environment.NewLine;
                    break;
                // TestEvent completes this once no PickupTruck enemy is Active. The truck is
                // activated when KillFiveFarmers completes. If no truck is active when this event
                // begins, the task completes on its first check.
                case EventType.PickupTruckAttack:
                    Message += "Seems the farmers didn't appreciate your recent " + Environment.NewLine;
                    Message += "antics and have sent some goons in a pickup truck " + Environment.NewLine;
                    Message += "to dispatch you. Destroy their pickup truck." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Ironically, this pickup truck is too heavy to pickup" + Environment.NewLine;
                    Message += "in your beam, but maybe you can find something" + Environment.NewLine;
                    Message += "large to drop on it to damage it instead. " + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Or maybe you can't and then there'll be one more empty" + Environment.NewLine;
                    Message += "seat at next year's Alien Thanksgiving.";
                    Message += Environment.NewLine + Environment.NewLine;

                    Rectangle messageRectangle11 = new Rectangle(672, 186, 326, 32);
                    HighlightRectangles.Add(messageRectangle11);
                    break;
                // Completion looks for any Normal block with BlockID 7 and finishes when none
                // remain. A keg that ends up in any other status counts as destroyed, whether or
                // not it was dropped from high up as the text asks.
                case EventType.DestroyBeer:
                    Message += "Seems the local human sports team won a big game " + Environment.NewLine;
                    Message += "tonight and they're celebrating by drinking beer " + Environment.NewLine;
                    Message += "until they vomit. They're having too much fun and " + Environment.NewLine;
                    Message += "that's clearly not the alien way." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Let's ruin all the fun by taking their beer and " + Environment.NewLine;
                    Message += "destroying it. Pick up all the kegs, lift them high into " + Environment.NewLine;
                    Message += "the sky, and let them fall back down to the ground. Then " + Environment.NewLine;
                    Message += "watch the humans cry uncontrollably. " + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Why are we so cruel, you might ask? Well it's not your" + Environment.NewLine;
                    Message += "business to ask. I give the orders and you follow them. " + Environment.NewLine;
                    Message += "So make haste with the cruelty!" + Environment.NewLine;
                    Message += Environment.NewLine;

                    Rectangle messageRectangle15 = new Rectangle(749, 276, 260, 32);
                    HighlightRectangles.Add(messageRectangle15);
                    Rectangle messageRectangle16 = new Rectangle(470, 305, 167, 32);
                    HighlightRectangles.Add(messageRectangle16);
                    break;
                // The briefing gives no number, but Draw and TestEvent require ten from
                // AbductionCounter.
                case EventType.AbductCheerleaders:
                    Message += "Now that we've destroyed their beer, let's take" + Environment.NewLine;
                    Message += "away the one thing that is even more precious to " + Environment.NewLine;
                    Message += "them... their cheerleaders!" + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "We don't have any real purpose for cheerleaders" + Environment.NewLine;
                    Message += "but I think this will be a lot of fun, and not just " + Environment.NewLine;
                    Message += "because it will lead to Earthlings trying to kill you. " + Environment.NewLine;
                    Message += Environment.NewLine;

                    Rectangle messageRectangle17 = new Rectangle(566, 185, 232, 32);
                    HighlightRectangles.Add(messageRectangle17);
                    break;
                // The ten jocks in the text match SoldierKillCounter >= 10, the same counter the
                // farmer, police and soldier tasks use.
                case EventType.KillJocks:
                    Message += "I'm really sick and tired of these jocks trying to" + Environment.NewLine;
                    Message += "destroy your UFO. Sure we destroyed their beer and " + Environment.NewLine;
                    Message += "kidnapped several of their women, but that's no" + Environment.NewLine;
                    Message += "excuse to be so disrespectful." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Time for vengeance is at hand. Strike down ten jocks" + Environment.NewLine;
                    Message += "however you see fit." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "And try to do it without causing any more damage to" + Environment.NewLine;
                    Message += "your UFO!" + Environment.NewLine;
                    Message += Environment.NewLine;

                    Rectangle messageRectangle18 = new Rectangle(847, 275, 270, 32);
                    HighlightRectangles.Add(messageRectangle18);
                    break;
                // The text names no count, but Draw and TestEvent require three from
                // HighDropCounter. Completing activates Mascot1 on the side away from the UFO, and
                // that enemy is what KillMascot later waits on.
                case EventType.DropRockHigh:
                    Message += "That was too easy, let's try something a bit" + Environment.NewLine;
                    Message += "more challenging... or at least challenging for you. " + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Pick up a rock and fly up into the air until you " + Environment.NewLine;
                    Message += "see red arrows above the jocks. From that height," + Environment.NewLine;
                    Message += "drop the rock on an unsuspecting jock below." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "The higher the rock falls, the more damage it causes. " + Environment.NewLine;
                    Message += "While not necessary to defeat smaller enemies, it could" + Environment.NewLine;
                    Message += "help you to defeat some sort of mutant school mascot," + Environment.NewLine;
                    Message += "a police helicopter, or an army tank... if those sorts" + Environment.NewLine;
                    Message += "of things existed... which they don't." + Environment.NewLine;
                    Message += Environment.NewLine;

                    Rectangle messageRectangle19 = new Rectangle(470, 274, 560, 32);
                    HighlightRectangles.Add(messageRectangle19);
                    break;
                // The three farmers in the text match DropCounter >= 3. The class checks only the
                // count, not which object was dropped.
                case EventType.DropObjectOnFarmers:
                    Message += "You may have noticed green and red arrows appearing if " + Environment.NewLine;
                    Message += "you fly very high above the ground. The green arrows" + Environment.NewLine;
                    Message += "point at creatures that won't harm you. The red arrows" + Environment.NewLine;
                    Message += "point at creatures that are hostile toward you." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "By dropping hay bales, kill three farmers. Use the red" + Environment.NewLine;
                    Message += "arrows to help out if needed." + Environment.NewLine;
                    Message += Environment.NewLine;

                    Rectangle messageRectangle20 = new Rectangle(470, 274, 499, 32);
                    HighlightRectangles.Add(messageRectangle20);
                    break;
                // TestEvent completes this once no Mascot1 enemy is Active. The mascot is
                // activated and placed when DropRockHigh completes.
                case EventType.KillMascot:
                    Message += "Yikes, a 20 foot tall mascot that breathes fire!" + Environment.NewLine;
                    Message += "It must be the result of moonshine gone bad! " + Environment.NewLine;
                    Message += "You must kill it and kill it now! " + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Somehow I have a feeling that if you just try to " + Environment.NewLine;
                    Message += "drop rocks on his head, he'll block them and take" + Environment.NewLine;
                    Message += "no damage. Maybe there is a thing or two you could do" + Environment.NewLine;
                    Message += "first to make him dizzy? He won't be able to block if " + Environment.NewLine;
                    Message += "he's dizzy..." + Environment.NewLine;
                    Message += Environment.NewLine;

                    Rectangle messageRectangle21 = new Rectangle(470, 184, 370, 32);
                    HighlightRectangles.Add(messageRectangle21);
                    break;
                // The ten officers in the text match SoldierKillCounter >= 10. Completing
                // activates PoliceHelicopter for DestroyHelicopter and calls IncreaseRespawn on
                // every other enemy.
                case EventType.KillPolice:
                    Message += "Those crazy police are sure getting annoying." + Environment.NewLine;
                    Message += "We need to put a stop to them right now before" + Environment.NewLine;
                    Message += "your UFO ends up looking like a crashed weather" + Environment.NewLine;
                    Message += "balloon." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Take out ten of them however you see fit and " + Environment.NewLine;
                    Message += "then we can move on to your next task." + Environment.NewLine;
                    Message += Environment.NewLine;

                    Rectangle messageRectangle22 = new Rectangle(464, 273, 264, 32);
                    HighlightRectangles.Add(messageRectangle22);
                    break;
                // The briefing names no count, but TestEvent needs SoldierKillCounter >= 10.
                // Completion activates Alien1 enemies and puts a Bunker into its Shooting movement
                // state.
                case EventType.KillSoldiers:
                    Message += "There are too many soldiers to attempt a rescue" + Environment.NewLine;
                    Message += "of our captured alien friends. You're going to " + Environment.NewLine;
                    Message += "need to thin their ranks some before we can do" + Environment.NewLine;
                    Message += "anything else to help." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "This is a very important rescue mission, if we don't" + Environment.NewLine;
                    Message += "rescue them, they could end up being dissected on a" + Environment.NewLine;
                    Message += "FOX television special. So don't screw this up." + Environment.NewLine;
                    Message += Environment.NewLine;

                    Rectangle messageRectangle23 = new Rectangle(569, 185, 190, 32);
                    HighlightRectangles.Add(messageRectangle23);
                    break;
                // The briefing gives no number, but Draw and TestEvent use five from
                // BlockShotCounter.
                case EventType.BlockShots:
                    Message += "These police are going to shoot you down at" + Environment.NewLine;
                    Message += "this rate. I don't want to have to break that" + Environment.NewLine;
                    Message += "news to your sister, so I'm gonna help you out." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Pick up a crate and hold it in your tractor beam." + Environment.NewLine;
                    Message += "When the police try to shoot you, block their" + Environment.NewLine;
                    Message += "shots with the crate." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Maybe if you start using this technique, your UFO" + Environment.NewLine;
                    Message += "won't end up in pieces across the town." + Environment.NewLine;
                    Message += Environment.NewLine;

                    Rectangle messageRectangle24 = new Rectangle(878, 274, 139, 32);
                    HighlightRectangles.Add(messageRectangle24);
                    Rectangle messageRectangle38 = new Rectangle(470, 304, 258, 32);
                    HighlightRectangles.Add(messageRectangle38);
                    break;
                // Draw and TestEvent need three from DoubleAbductionCount. The one-second timing
                // the text describes is not checked in this class, which reads only the count.
                case EventType.DoubleAbduction:
                    Message += "You can get double the points for an abduction" + Environment.NewLine;
                    Message += "if that abduction comes within a second of a " + Environment.NewLine;
                    Message += "previous abduction. Basically abduct things" + Environment.NewLine;
                    Message += "fast and get more points." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "What do points do for you? Nothing other than" + Environment.NewLine;
                    Message += "glory and an extra life at 10,000 points. But if" + Environment.NewLine;
                    Message += "you want to finish this level and some day be " + Environment.NewLine;
                    Message += "a great commander like me, you'll need to " + Environment.NewLine;
                    Message += "perform three double abductions." + Environment.NewLine;
                    Message += Environment.NewLine;

                    Rectangle messageRectangle25 = new Rectangle(470, 394, 409, 32);
                    HighlightRectangles.Add(messageRectangle25);
                    break;
                // Asks for six crates, but TestEvent does not count crates. It completes when any
                // resting, uncaptured Normal block sits with Position.Y below 880. Draw shows
                // fixed text with no count.
                case EventType.StackBlocks:
                    Message += "Now you need to stack some crates. Not because" + Environment.NewLine;
                    Message += "doing so helps you or hurts the Earthlings, but" + Environment.NewLine;
                    Message += "just because I said so and I want to make sure " + Environment.NewLine;
                    Message += "you can follow commands." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Pick up a crate in your tractor beam and drop" + Environment.NewLine;
                    Message += "it on top of another crate. Be careful how high" + Environment.NewLine;
                    Message += "you drop the crate from or it could break that" + Environment.NewLine;
                    Message += "crate and the one it lands on." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Create a stack six crates high and then we'll" + Environment.NewLine;
                    Message += "move on to a more meaningful task." + Environment.NewLine;
                    Message += Environment.NewLine;

                    Rectangle messageRectangle26 = new Rectangle(470, 424, 360, 32);
                    HighlightRectangles.Add(messageRectangle26);
                    break;
                // The briefing gives no number, but Draw and TestEvent require ten from
                // AbductionCounter.
                case EventType.AbductTownspeople:
                    Message += "Looks like we've stumbled upon a busy small " + Environment.NewLine;
                    Message += "town full of people going about their daily" + Environment.NewLine;
                    Message += "business without a care in the world, completely." + Environment.NewLine;
                    Message += "unaware of the horrors you're about to inflict" + Environment.NewLine;
                    Message += "on them." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Let's liven up their feeble existence by taking " + Environment.NewLine;
                    Message += "them aboard your UFO where we can probe them" + Environment.NewLine;
                    Message += "needlessly for days for no reason at all and" + Environment.NewLine;
                    Message += "afterwards leave them naked in a field hundreds " + Environment.NewLine;
                    Message += "of miles away with no recollection of where they " + Environment.NewLine;
                    Message += "have been" + Environment.NewLine;
                    Message += Environment.NewLine;

                    Rectangle messageRectangle27 = new Rectangle(932, 304, 85, 32);
                    HighlightRectangles.Add(messageRectangle27);
                    Rectangle messageRectangle46 = new Rectangle(470, 334, 282, 32);
                    HighlightRectangles.Add(messageRectangle46);
                    break;
                // TestEvent completes this once no PoliceHelicopter is Active. The helicopter is
                // activated when KillPolice completes.
                case EventType.DestroyHelicopter:
                    Message += "Apparently the police don't appreciate you " + Environment.NewLine;
                    Message += "abducting town folk, killing police officers,  " + Environment.NewLine;
                    Message += "and creating towers of crates. Now they've " + Environment.NewLine;
                    Message += "sent a police helicopter to destroy you. " + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Prove yourself not to be worthless by destroying" + Environment.NewLine;
                    Message += "the helicopter. Perhaps you can use the crates " + Environment.NewLine;
                    Message += "to damage it before it destroys you and I have to " + Environment.NewLine;
                    Message += "console your sobbing sister." + Environment.NewLine;

                    Rectangle messageRectangle28 = new Rectangle(925, 274, 136, 32);
                    HighlightRectangles.Add(messageRectangle28);
                    Rectangle messageRectangle47 = new Rectangle(470, 304, 182, 32);
                    HighlightRectangles.Add(messageRectangle47);
                    break;
                // Ten rescues from AbductionCounter complete this. Completing also makes the first
                // Active Bunker found damageable, and that Bunker is what DestroyBunker waits to
                // see gone.
                case EventType.RescueAliens:
                    Message += "The aliens have escaped from their wicked human" + Environment.NewLine;
                    Message += "prison! Now they're running loose across the" + Environment.NewLine;
                    Message += "desert. Rescue them by abducting them with your UFO." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "The aliens will be so grateful to be free from the " + Environment.NewLine;
                    Message += "humans that, for the first time in your feeble life, " + Environment.NewLine;
                    Message += "someone will be happy to see your ugly face." + Environment.NewLine;
                    Message += "Don't ruin that by getting blown up." + Environment.NewLine;
                    Message += Environment.NewLine;

                    Rectangle messageRectangle29 = new Rectangle(562, 185, 582, 32);
                    HighlightRectangles.Add(messageRectangle29);
                    break;
                // TestEvent completes this once no Turrent1 enemy is Active, stopping its scan at
                // the first active one it finds.
                case EventType.DestroyTurrents:
                    Message += "A UFO full of our finest Alien soldiers has" + Environment.NewLine;
                    Message += "been captured by the humans! They are being held" + Environment.NewLine;
                    Message += "without trial on a military base! They're probably" + Environment.NewLine;
                    Message += "being water-boarded as we speak. We must do " + Environment.NewLine;
                    Message += "everything in our power to save them!" + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "The first step to freeing them will be to weaken" + Environment.NewLine;
                    Message += "the base's defense. Start by destroying all the" + Environment.NewLine;
                    Message += "gun turrets protecting the base!" + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "I know it's probably scary taking on the US" + Environment.NewLine;
                    Message += "military but you better suck it up... it will" + Environment.NewLine;
                    Message += "be twice as scary facing me if you screw this up." + Environment.NewLine;
                    Message += Environment.NewLine;

                    Rectangle messageRectangle30 = new Rectangle(811, 334, 221, 32);
                    HighlightRectangles.Add(messageRectangle30);
                    Rectangle messageRectangle48 = new Rectangle(470, 366, 142, 32);
                    HighlightRectangles.Add(messageRectangle48);
                    break;
                // Completes once no Bunker is Active. Completing gives rescueUFO an upward speed
                // and activates Tank1 for DestroyTank.
                case EventType.DestroyBunker:
                    Message += "Near the right end of the base, there is a bunker" + Environment.NewLine;
                    Message += "where the UFO is being held. Use rocks or crates" + Environment.NewLine;
                    Message += "to smash the roof of the bunker so that the UFO " + Environment.NewLine;
                    Message += "can escape!" + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "If we don't succeed, the US military could reverse " + Environment.NewLine;
                    Message += "engineer our UFO and fill the skies with even bigger " + Environment.NewLine;
                    Message += "morons than you." + Environment.NewLine;
                    Message += Environment.NewLine;

                    Rectangle messageRectangle31 = new Rectangle(504, 184, 355, 32);
                    HighlightRectangles.Add(messageRectangle31);
                    break;
                // The six stuns in the text match FlashBombHitCounter >= 6. TestEvent keeps
                // EnableFlashBomb on while the event is open and clears UnlimitedFlashBombs on
                // completion; it never sets the unlimited flag itself.
                case EventType.FlashBomb:
                    Message += "When things get too hairy, and for you that will" + Environment.NewLine;
                    Message += "be quite often, all our UFOs are equipped with " + Environment.NewLine;
                    Message += "special flash bombs. These bombs create a bright" + Environment.NewLine;
                    Message += "light that will stun anything nearby when they " + Environment.NewLine;
                    Message += "explode. Just press B to drop one." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Normally your UFO carries four of these bombs " + Environment.NewLine;
                    Message += "and when you run out, that's it. For the purpose" + Environment.NewLine;
                    Message += "of this task, we're bending the rules of time and" + Environment.NewLine;
                    Message += "space to give you an unlimited supply." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "Show us you can stun six of our aliens friends and " + Environment.NewLine;
                    Message += "then we can move on." + Environment.NewLine;

                    Rectangle messageRectangle32 = new Rectangle(682, 452, 346, 32);
                    HighlightRectangles.Add(messageRectangle32);
                    break;
                // TestEvent completes this once no Tank1 enemy is Active. The tank is activated
                // when DestroyBunker completes.
                case EventType.DestroyTank:
                    Message += "Thanks to you, the captured UFO has escaped." + Environment.NewLine;
                    Message += "There is still one last task you need to accomplish" + Environment.NewLine;
                    Message += "before we can proclaim total victory, marking perhaps" + Environment.NewLine;
                    Message += "the first time in your life that your actions have" + Environment.NewLine;
                    Message += "caused something other than total shame to your family." + Environment.NewLine;
                    Message += Environment.NewLine;
                    Message += "The tank that shot down the captured UFO is now setting" + Environment.NewLine;
                    Message += "its sights on you. You must destroy this threat to save" + Environment.NewLine;
                    Message += "not only your green hide but the hides of all UFO pilots" + Environment.NewLine;
                    Message += "to come after you." + Environment.NewLine;
                    Message += Environment.NewLine;

                    Rectangle messageRectangle33 = new Rectangle(805, 333, 229, 32);
                    HighlightRectangles.Add(messageRectangle33);
                    break;
            }
        }
        #endregion

        #region Draw
        /// <summary>
        /// Draws one line at x 825 and y 110 + 25 * eventCount, so eventCount chooses the row: 0
        /// draws at y 110 and 2 at y 160. While the event is incomplete the line is rebuilt from
        /// currentUFO counters on every call. After completion the line is always the fixed
        /// completion text, and currentUFO is not read at all.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, int eventCount, UFO currentUFO)
        {
            // Show our task completion or incompleteness

            // Draw current event
            if (EventComplete == false)
            {
                // A new builder on each call keeps the previous frame's text from staying in front
                // of the new text.
                EventString = new StringBuilder();

                // Counted goals show the target minus the current counter. A remainder of exactly
                // 1 takes the singular wording; any other value, including 0, takes the plural.
                switch (CurrentEvent)
                {
                    case EventType.AbductFiveCows:
                        // For example, AbductionCounter 2 gives "Abduct 3 cows." and 4 gives
                        // "Abduct 1 cow." The target of 5 here must match the threshold in
                        // TestEvent, or the readout and completion will disagree.
                        if (5 - currentUFO.AbductionCounter == 1)
                        {
                            EventString.Append("Abduct 1 cow.");
                        }
                        else
                        {
                            EventString.Append("Abduct ");
                            EventString.Append((5 - currentUFO.AbductionCounter).ToString());
                            EventString.Append(" cows.");
                        }
                        break;
                    case EventType.AbductMoreCows:
                        if (5 - currentUFO.AbductionCounter == 1)
                        {
                            EventString.Append("Abduct 1 more cow.");
                        }
                        else
                        {
                            EventString.Append("Abduct ");
                            EventString.Append((5 - currentUFO.AbductionCounter).ToString());
                            EventString.Append(" more cows.");
                        }
                        break;
                    // Farmer progress comes from SoldierKillCounter, the same counter TestEvent
                    // tests, so the readout and completion stay in step.
                    case EventType.KillFiveFarmers:
                        if (5 - currentUFO.SoldierKillCounter == 1)
                        {
                            EventString.Append("Kill 1 farmer.");
                        }
                        else
                        {
                            EventString.Append("Kill ");
                            EventString.Append((5 - currentUFO.SoldierKillCounter).ToString());
                            EventString.Append(" farmers.");
                        }
                        break;
                    // Fixed text with no count. Only TestEvent receives activeWayPointCount, so
                    // Draw has no number to show.
                    case EventType.FlyToBoxes:
                        EventString.Append("Fly to all way areas.");
                        break;
                    case EventType.PickUpAliens:
                        if (5 - currentUFO.AbductionCounter == 1)
                        {
                            EventString.Append("Abduct 1 alien");
                        }
                        else
                        {
                            EventString.Append("Abduct ");
                            EventString.Append((5 - currentUFO.AbductionCounter).ToString());
                            EventString.Append(" aliens.");
                        }
                        break;
                    case EventType.PickUpRocks:
                        if (5 - currentUFO.PickupCounter == 1)
                        {
                            EventString.Append("Pick up 1 moon rock.");
                        }
                        else
                        {
                            EventString.Append("Pick up ");
                            EventString.Append((5 - currentUFO.PickupCounter).ToString());
                            EventString.Append(" moon rocks.");
                        }
                        break;
                    case EventType.KillBirds:
                        if (5 - currentUFO.BirdKilledCounter == 1)
                        {
                            EventString.Append("Splatter 1 bird.");
                        }
                        else
                        {
                            EventString.Append("Splatter ");
                            EventString.Append((5 - currentUFO.BirdKilledCounter).ToString());
                            EventString.Append(" birds.");
                        }
                        break;
                    case EventType.TurboThroughShots:
                        if (5 - currentUFO.TurboThroughCounter == 1)
                        {
                            EventString.Append("Turbo through 1 bullet.");
                        }
                        else
                        {
                            EventString.Append("Turbo through ");
                            EventString.Append((5 - currentUFO.TurboThroughCounter).ToString());
                            EventString.Append(" bullets.");
                        }
                        break;
                    // Fixed text, because completion depends on the Turbo level reaching zero
                    // rather than on a counter with a target.
                    case EventType.UseTurbo:
                        EventString.Append("Use all your Turbo.");
                        break;
                    case EventType.PickupTruckAttack:
                        EventString.Append("Destroy the pickup truck.");
                        break;
                    case EventType.DestroyBeer:
                        EventString.Append("Destroy every keg.");
                        break;
                    case EventType.AbductCheerleaders:
                        // Ten-target readout: AbductionCounter 7 gives "Abduct 3 cheerleaders."
                        // and 9 gives "Abduct 1 cheerleader."
                        if (10 - currentUFO.AbductionCounter == 1)
                        {
                            EventString.Append("Abduct 1 cheerleader.");
                        }
                        else
                        {
                            EventString.Append("Abduct ");
                            EventString.Append((10 - currentUFO.AbductionCounter).ToString());
                            EventString.Append(" cheerleaders.");
                        }
                        break;
                    case EventType.KillJocks:
                        if (10 - currentUFO.SoldierKillCounter == 1)
                        {
                            EventString.Append("Kill 1 jock.");
                        }
                        else
                        {
                            EventString.Append("Kill ");
                            EventString.Append((10 - currentUFO.SoldierKillCounter).ToString());
                            EventString.Append(" jocks.");
                        }
                        break;
                    // Three-target readout: HighDropCounter 1 gives "High drop 2 rocks on jocks."
                    // and 2 gives the singular line.
                    case EventType.DropRockHigh:
                        if (3 - currentUFO.HighDropCounter == 1)
                        {
                            EventString.Append("High drop 1 rock on jock.");
                        }
                        else
                        {
                            EventString.Append("High drop ");
                            EventString.Append((3 - currentUFO.HighDropCounter).ToString());
                            EventString.Append(" rocks on jocks.");
                        }
                        break;
                    case EventType.DropObjectOnFarmers:
                        if (3 - currentUFO.DropCounter == 1)
                        {
                            EventString.Append("Drop hay on 1 farmer.");
                        }
                        else
                        {
                            EventString.Append("Drop hay on ");
                            EventString.Append((3 - currentUFO.DropCounter).ToString());
                            EventString.Append(" farmers.");
                        }
                        break;
                    case EventType.KillMascot:
                        EventString.Append("Kill mascot.");
                        break;
                    case EventType.KillPolice:
                        if (10 - currentUFO.SoldierKillCounter == 1)
                        {
                            EventString.Append("Kill 1 police.");
                        }
                        else
                        {
                            EventString.Append("Kill ");
                            EventString.Append((10 - currentUFO.SoldierKillCounter).ToString());
                            EventString.Append(" police.");
                        }
                        break;
                    case EventType.KillSoldiers:
                        if (10 - currentUFO.SoldierKillCounter == 1)
                        {
                            EventString.Append("Kill 1 soldier.");
                        }
                        else
                        {
                            EventString.Append("Kill ");
                            EventString.Append((10 - currentUFO.SoldierKillCounter).ToString());
                            EventString.Append(" soldiers.");
                        }
                        break;
                    case EventType.BlockShots:
                        if (5 - currentUFO.BlockShotCounter == 1)
                        {
                            EventString.Append("Block 1 shot.");
                        }
                        else
                        {
                            EventString.Append("Block ");
                            EventString.Append((5 - currentUFO.BlockShotCounter).ToString());
                            EventString.Append(" shots.");
                        }
                        break;
                    case EventType.DoubleAbduction:
                        if (3 - currentUFO.DoubleAbductionCount == 1)
                        {
                            EventString.Append("Perform 1 double abduction.");
                        }
                        else
                        {
                            EventString.Append("Perform ");
                            EventString.Append((3 - currentUFO.DoubleAbductionCount).ToString());
                            EventString.Append(" double abductions.");
                        }
                        break;
                    // Fixed text, because TestEvent checks block height rather than keeping a
                    // count that could be subtracted here.
                    case EventType.StackBlocks:
                        EventString.Append("Stack crates six high.");
                        break;
                    case EventType.AbductTownspeople:
                        if (10 - currentUFO.AbductionCounter == 1)
                        {
                            EventString.Append("Abduct 1 towns people.");
                        }
                        else
                        {
                            EventString.Append("Abduct ");
                            EventString.Append((10 - currentUFO.AbductionCounter).ToString());
                            EventString.Append(" towns people.");
                        }
                        break;
                    case EventType.DestroyHelicopter:
                        EventString.Append("Destroy police helicopter.");
                        break;
                    case EventType.RescueAliens:
                        if (10 - currentUFO.AbductionCounter == 1)
                        {
                            EventString.Append("Rescue 1 alien.");
                        }
                        else
                        {
                            EventString.Append("Rescue ");
                            EventString.Append((10 - currentUFO.AbductionCounter).ToString());
                            EventString.Append(" aliens.");
                        }
                        break;
                    case EventType.DestroyTurrents:
                        EventString.Append("Destroy all gun turrets.");
                        break;
                    case EventType.DestroyBunker:
                        EventString.Append("Smash bunker roof.");
                        break;
                    // Six-target readout: FlashBombHitCounter 5 gives "Daze 1 alien." and 2 gives
                    // "Daze 4 aliens."
                    case EventType.FlashBomb:
                        if (6 - currentUFO.FlashBombHitCounter == 1)
                        {
                            EventString.Append("Daze 1 alien.");
                        }
                        else
                        {
                            EventString.Append("Daze ");
                            EventString.Append((6 - currentUFO.FlashBombHitCounter).ToString());
                            EventString.Append(" aliens.");
                        }
                        break;
                    case EventType.DestroyTank:
                        EventString.Append("Destroy tank.");
                        break;
                }

                if (EventString != null)
                {
                    // Event types with no case above, such as TutorialComplete and the level-end
                    // events, reach here with an empty builder and draw an empty string until
                    // TestEvent completes them.
                    GameObject.DrawFontWithShadow(EventText, EventString.ToString(), new Vector2(825, 110 + (25 * eventCount)), Color.WhiteSmoke, spriteBatch);
                }
            }
            // Task is complete
            else
            {
                // Uses the same position as the progress line, so the row stays in place when the
                // event switches to its completion text.
                GameObject.DrawFontWithShadow(EventText, "Task complete.", new Vector2(825, 110 + (25 * eventCount)), Color.WhiteSmoke, spriteBatch);
            }
        }
        #endregion

        #region Test Event Completion
        /// <summary>
        /// Meant to be called repeatedly. While the event is incomplete it checks the goal for
        /// CurrentEvent. On the call that marks completion it also applies the completion effects
        /// and starts NextEventTimer; after that it only counts the timer down. Points can be added
        /// only from the incomplete branch, so each completion pays once. activeWayPointCount,
        /// levelBlocks and rescueUFO are read only by FlyToBoxes, StackBlocks with DestroyBeer, and
        /// DestroyBunker respectively, and elapsedTime only after completion.
        /// </summary>
        public void TestEvent(UFO currentUFO, int activeWayPointCount, Enemies currentEnemies, Blocks levelBlocks, UFO rescueUFO, float elapsedTime)
        {
            if (EventComplete == false)
            {
                switch (CurrentEvent)
                {
                    // Pickup 5 cows
                    case EventType.AbductFiveCows:
                        // Reaching five also sets currentEnemies.EnableShooting, the only place in
                        // this method that changes that flag.
                        if (currentUFO.AbductionCounter >= 5)
                        {
                            EventComplete = true;
                            currentEnemies.EnableShooting = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // Pickup 5 more cows
                    case EventType.AbductMoreCows:
                        if (currentUFO.AbductionCounter >= 5)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // Pickup 10 cheerleaders
                    case EventType.AbductCheerleaders:
                        if (currentUFO.AbductionCounter >= 10)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // Pickup 10 townspeople
                    case EventType.AbductTownspeople:
                        if (currentUFO.AbductionCounter >= 10)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // Free 10 aliens
                    case EventType.RescueAliens:
                        if (currentUFO.AbductionCounter >= 10)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;

                            // Only the first Active Bunker in enumeration order is made
                            // damageable, because the break ends the scan as soon as one is found.
                            foreach (Enemy enemy in currentEnemies)
                            {
                                if (enemy.CurrentEnemyType == Enemy.EnemyType.Bunker && enemy.CurrentStatus == Enemy.Status.Active)
                                {
                                    enemy.AllowDamage = true;
                                    break;
                                }
                            }
                        }
                        break;
                    // Kill 5 farmers
                    case EventType.KillFiveFarmers:
                        if (currentUFO.SoldierKillCounter >= 5)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;

                            // Every enemy is visited. Each PickupTruck is made Active and moved to
                            // X 6500, keeping its current Y. Every other enemy gets
                            // IncreaseRespawn instead.
                            foreach (Enemy enemy in currentEnemies)
                            {
                                if (enemy.CurrentEnemyType == Enemy.EnemyType.PickupTruck)
                                {
                                    enemy.CurrentStatus = Enemy.Status.Active;
                                    enemy.Position = new Vector2(6500, enemy.Position.Y);
                                }
                                else
                                {
                                    enemy.IncreaseRespawn();    // So enemies don't respawn one by one
                                }
                            }
                        }
                        break;
                    // Kill 10 jocks
                    case EventType.KillJocks:
                        if (currentUFO.SoldierKillCounter >= 10)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // Kill 10 police officers
                    case EventType.KillPolice:
                        if (currentUFO.SoldierKillCounter >= 10)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;

                            foreach (Enemy enemy in currentEnemies)
                            {
                                if (enemy.CurrentEnemyType == Enemy.EnemyType.PoliceHelicopter)
                                {
                                    enemy.CurrentStatus = Enemy.Status.Active;

                                    // Places the helicopter on the side away from the UFO: a UFO
                                    // at X 5000 puts it at 1100, while a UFO at X 2000, or exactly
                                    // at 3200, puts it at 4400.
                                    if (currentUFO.Position.X > 3200)
                                    {
                                        enemy.Position = new Vector2(1100, enemy.Position.Y);
                                    }
                                    else
                                    {
                                        enemy.Position = new Vector2(4400, enemy.Position.Y);
                                    }
                                }
                                else
                                {
                                    enemy.IncreaseRespawn();    // So enemies don't respawn one by one
                                }
                            }
                        }
                        break;
                    // Kill 10 soldiers
                    case EventType.KillSoldiers:
                        if (currentUFO.SoldierKillCounter >= 10)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;

                            // Alien1 enemies are activated and moved to X 6500. The scan ends at
                            // the first Bunker, which is switched to the Shooting movement state,
                            // so any Alien1 entries enumerated after that Bunker are left as they
                            // were.
                            foreach (Enemy enemy in currentEnemies)
                            {
                                if (enemy.CurrentEnemyType == Enemy.EnemyType.Alien1)
                                {
                                    enemy.CurrentStatus = Enemy.Status.Active;
                                    enemy.Position = new Vector2(6500, enemy.Position.Y);
                                }
                                if (enemy.CurrentEnemyType == Enemy.EnemyType.Bunker)
                                {
                                    enemy.CurrentMovementState = Enemy.MovementState.Shooting;
                                    break;
                                }
                            }
                        }
                        break;
                    // Create block tower 6 crates high
                    case EventType.StackBlocks:
                        // One qualifying block completes the task: it must be in Normal status,
                        // have zero vertical speed, not be captured, and have Position.Y below
                        // 880. No stack is counted. A block resting at Y 870 completes it, while
                        // one at Y 880 does not.
                        bool foundBlockTower = false;

                        foreach (Block block in levelBlocks)
                        {
                            if (block.CurrentStatus == Block.BlockStatus.Normal && block.Speed.Y == 0 && block.Position.Y < 880 && block.IsCaptured == false)
                            {
                                foundBlockTower = true;
                                break;
                            }
                        }

                        if (foundBlockTower == true)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // No way areas active
                    case EventType.FlyToBoxes:
                        // Completes only when the count is exactly 0, and also sets EnableTurbo so
                        // the turbo tasks can follow.
                        if (activeWayPointCount == 0)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                            currentUFO.EnableTurbo = true;
                        }
                        break;
                    // Pick up 5 aliens
                    case EventType.PickUpAliens:
                        if (currentUFO.AbductionCounter >= 5)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // Pick up 5 rocks
                    case EventType.PickUpRocks:
                        if (currentUFO.PickupCounter >= 5)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // High drop rock 3 times
                    case EventType.DropRockHigh:
                        if (currentUFO.HighDropCounter >= 3)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;

                            // Same pattern as the helicopter: Mascot1 is activated and placed at
                            // 1100 or 4400 depending on which side of X 3200 the UFO is on. Every
                            // other enemy gets IncreaseRespawn.
                            foreach (Enemy enemy in currentEnemies)
                            {
                                if (enemy.CurrentEnemyType == Enemy.EnemyType.Mascot1)
                                {
                                    enemy.CurrentStatus = Enemy.Status.Active;

                                    if (currentUFO.Position.X > 3200)
                                    {
                                        enemy.Position = new Vector2(1100, enemy.Position.Y);
                                    }
                                    else
                                    {
                                        enemy.Position = new Vector2(4400, enemy.Position.Y);
                                    }
                                }
                                else
                                {
                                    enemy.IncreaseRespawn();    // So enemies don't respawn one by one
                                }
                            }
                        }
                        break;
                    // Drop object on farmer 3 times
                    case EventType.DropObjectOnFarmers:
                        if (currentUFO.DropCounter >= 3)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // Kill 5 birds
                    case EventType.KillBirds:
                        if (currentUFO.BirdKilledCounter >= 5)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // Turbo through 5 small arms bullets
                    case EventType.TurboThroughShots:
                        if (currentUFO.TurboThroughCounter >= 5)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // Block five shots
                    case EventType.BlockShots:
                        if (currentUFO.BlockShotCounter >= 5)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // Perform three double abductions
                    case EventType.DoubleAbduction:
                        if (currentUFO.DoubleAbductionCount >= 3)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // Expend all turbo
                    case EventType.UseTurbo:
                        // Using <= 0 also catches a Turbo value that drops past zero in one step.
                        // Completing unlocks the tractor beam.
                        if (currentUFO.Turbo <= 0)
                        {
                            EventComplete = true;
                            currentUFO.EnableTractorBeam = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // End of level completions
                    case EventType.Level4Complete:
                    // These types complete on their first check with no points, so NextEventTimer
                    // starts on that same call.
                    case EventType.Level3Complete:
                    case EventType.Level2Complete:
                    case EventType.Level1Complete:
                    case EventType.TutorialComplete:
                        EventComplete = true;
                        break;
                    // Destroy pickup truck
                    case EventType.PickupTruckAttack:
                        bool truckAlive = false;

                        // Scans every enemy without stopping and only records whether any
                        // PickupTruck is Active. If the list holds no PickupTruck at all, the task
                        // completes at once.
                        foreach (Enemy enemy in currentEnemies)
                        {
                            if (enemy.CurrentEnemyType == Enemy.EnemyType.PickupTruck && enemy.CurrentStatus == Enemy.Status.Active)
                            {
                                truckAlive = true;
                            }
                        }

                        if (truckAlive == false)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // Destroy the beer
                    case EventType.DestroyBeer:
                        bool beerAlive = false;

                        // Stops at the first intact keg. The task completes only on a check where
                        // no block with that ID is still Normal.
                        foreach (Block block in levelBlocks)
                        {
                            if (block.CurrentStatus == Block.BlockStatus.Normal && block.BlockID == 7) // keg crate normal
                            {
                                beerAlive = true;
                                break;
                            }
                        }

                        if (beerAlive == false)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // Defeat mascot
                    case EventType.KillMascot:
                        bool mascotAlive = false;

                        // Completes once no Mascot1 is Active. That includes the case where the
                        // list holds no Mascot1 at all.
                        foreach (Enemy enemy in currentEnemies)
                        {
                            if (enemy.CurrentEnemyType == Enemy.EnemyType.Mascot1 && enemy.CurrentStatus == Enemy.Status.Active)
                            {
                                mascotAlive = true;
                            }
                        }

                        if (mascotAlive == false)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // Destroy police helicopter
                    case EventType.DestroyHelicopter:
                        bool helicopterAlive = false;

                        foreach (Enemy enemy in currentEnemies)
                        {
                            if (enemy.CurrentEnemyType == Enemy.EnemyType.PoliceHelicopter && enemy.CurrentStatus == Enemy.Status.Active)
                            {
                                helicopterAlive = true;
                            }
                        }

                        if (helicopterAlive == false)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // Destroy tank
                    case EventType.DestroyTank:
                        bool tankAlive = false;

                        foreach (Enemy enemy in currentEnemies)
                        {
                            if (enemy.CurrentEnemyType == Enemy.EnemyType.Tank1 && enemy.CurrentStatus == Enemy.Status.Active)
                            {
                                tankAlive = true;
                            }
                        }

                        if (tankAlive == false)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // Destroy all turrents
                    case EventType.DestroyTurrents:
                        bool turrentsAlive = false;

                        // Stops at the first active turret. Completion needs every Turrent1 to be
                        // in some status other than Active.
                        foreach (Enemy enemy in currentEnemies)
                        {
                            if (enemy.CurrentEnemyType == Enemy.EnemyType.Turrent1 && enemy.CurrentStatus == Enemy.Status.Active)
                            {
                                turrentsAlive = true;
                                break;
                            }
                        }

                        if (turrentsAlive == false)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                        }
                        break;
                    // Destroy bunker
                    case EventType.DestroyBunker:
                        bool bunkerAlive = false;

                        foreach (Enemy enemy in currentEnemies)
                        {
                            if (enemy.CurrentEnemyType == Enemy.EnemyType.Bunker && enemy.CurrentStatus == Enemy.Status.Active)
                            {
                                bunkerAlive = true;
                                break;
                            }
                        }

                        if (bunkerAlive == false)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                            // Gives rescueUFO a speed of (0, -400). With XNA's downward-growing Y
                            // axis, that moves it toward the top.
                            rescueUFO.Speed = new Vector2(0, -400);

                            // Tank1 is activated and placed at 1100 or 4400 depending on which
                            // side of X 3200 the UFO is on. Every other enemy gets
                            // IncreaseRespawn.
                            foreach (Enemy enemy in currentEnemies)
                            {
                                if (enemy.CurrentEnemyType == Enemy.EnemyType.Tank1)
                                {
                                    enemy.CurrentStatus = Enemy.Status.Active;

                                    if (currentUFO.Position.X > 3200)
                                    {
                                        enemy.Position = new Vector2(1100, enemy.Position.Y);
                                    }
                                    else
                                    {
                                        enemy.Position = new Vector2(4400, enemy.Position.Y);
                                    }
                                }
                                else
                                {
                                    enemy.IncreaseRespawn();    // So enemies don't respawn one by one
                                }
                            }
                        }
                        break;
                    // Daze aliens
                    case EventType.FlashBomb:
                        // Set on every check while this event is open, so the bomb stays enabled
                        // for the whole task. Completion does not clear it.
                        currentUFO.EnableFlashBomb = true;

                        if (currentUFO.FlashBombHitCounter >= 6)
                        {
                            EventComplete = true;
                            currentUFO.Points += EVENT_POINTS;
                            currentUFO.UnlimitedFlashBombs = false;
                        }
                        break;
                }

                // Prepare for the next event
                if (EventComplete == true)
                {
                    // Runs after the switch in the same call, so the timer starts exactly on the
                    // call that completed the event. The level-end types reach this point on their
                    // first call.
                    NextEventTimer = INITIAL_NEXT_EVENT_TIME;
                }
            }
            else
            {
                // Counts down only while positive. With elapsedTime 0.25, the value of 1 set on
                // completion reaches 0 after four calls and is then left alone.
                if (NextEventTimer > 0)
                {
                    NextEventTimer -= elapsedTime;
                }
            }
        }
        #endregion
    }
}
