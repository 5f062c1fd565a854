/*
 * Gathers the Smart Assemblies settings into one view model: plain values sit on the main class,
 * and four groups hang off it as sub-objects. Each sub-object is created with the view model and
 * exposed through a get-only property, so a binding path into it always reaches the same instance.
 * MainElementPriorities keeps three switchable sides in an observable list and answers questions
 * by item name. DimesnionPrioritys builds one switchable item per DimensionableItemType value and
 * carries the note positioning flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using TelnoRel.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using TelnoRel.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using TelnoRel.Wpf.Extensions;
using TelnoRel.Wpf.Extensions.ObservableCollections;

namespace TelnoRel.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    /// <summary>
    /// The Smart Assemblies settings that the settings tree edits. Each setting raises
    /// PropertyChanged on the object that holds it.
    /// </summary>
    public class SmartAssembliesSettingsVM : NotifyPropertyChangedBase
    {
        public Prism.Events.IEventAggregator _eventAggregator;

        /// <summary>
        /// Starts as TopLeft, the enum's first value, because an unset field holds the zero value.
        /// </summary>
        private DimensionPositioningRules _positioningRule;
        /// <summary>
        /// All four join options start off (false) until the settings are loaded or the user
        /// switches them on.
        /// </summary>
        private bool _joinNonStandartCuts;
        private bool _joinStandartCuts;
        private bool _joinStandartAndNonStandartCuts;
        private bool _joinOpeningsInOneLine;
        /// <summary>
        /// Starts at 0 until a value is assigned; nothing here checks its range, so any double,
        /// negative included, is stored as given.
        /// </summary>
        private double _cutIsOpeningIfBiggerThen;

        /// <summary>
        /// The four groups below are built once with the view model and cannot be replaced, so
        /// bindings set up against them stay attached.
        /// </summary>
        public MainElementPriorities MainElementPriorities { get; } = new MainElementPriorities();
        public VisibilityMainElement VisibilityMainElement { get; } = new VisibilityMainElement();
        public MainElementSplitOnEquality MainElementSplitOnEquality { get; } = new MainElementSplitOnEquality();
        public DimesnionPrioritys DimesnionPrioritys { get; } = new DimesnionPrioritys();

        public DimensionPositioningRules PositioningRule
        {
            get => _positioningRule;
            set => SetProperty(ref _positioningRule, value);
        }

        public bool JoinNonStandartCuts
        {
            get => _joinNonStandartCuts;
            set => SetProperty(ref _joinNonStandartCuts, value);
        }

        public bool JoinStandartCuts
        {
            get => _joinStandartCuts;
            set => SetProperty(ref _joinStandartCuts, value);
        }

        public bool JoinStandartAndNonStandartCuts
        {
            get => _joinStandartAndNonStandartCuts;
            set => SetProperty(ref _joinStandartAndNonStandartCuts, value);
        }

        public bool JoinOpeningsInOneLine
        {
            get => _joinOpeningsInOneLine;
            set => SetProperty(ref _joinOpeningsInOneLine, value);
        }

        /// <summary>
        /// A cut bigger than this is dimensioned as an opening.
        /// </summary>
        public double CutIsOpeningIfBiggerThen
        {
            get => _cutIsOpeningIfBiggerThen;
            set => SetProperty(ref _cutIsOpeningIfBiggerThen, value);
        }
    }

    /// <summary>
    /// Which sides of the main element are dimensioned: front, side and back.
    /// </summary>
    public class MainElementPriorities
    {
        /// <summary>
        /// All three sides start unselected, because IsSelected defaults to false, so Front(),
        /// Side() and Back() all return false until the user ticks one. The names here must match
        /// the strings the three checks below look up exactly.
        /// </summary>
        public ObservableCollectionEx<PriorityItemOnOff<string>> Priorities { get; } = new ObservableCollectionEx<PriorityItemOnOff<string>>
        {
            new PriorityItemOnOff<string>("Front"),
            new PriorityItemOnOff<string>("Side"),
            new PriorityItemOnOff<string>("Back")
        };

        public bool Front() => IsSelected("Front");

        public bool Side() => IsSelected("Side");

        public bool Back() => IsSelected("Back");

        /// <summary>
        /// Returns true when any item with exactly this name is selected; a renamed or removed item
        /// gives false rather than an error. Example: after the user ticks only "Side", Side()
        /// gives true and Front() gives false.
        /// </summary>
        private bool IsSelected(string side) => Priorities.Any(p => p.Item == side && p.IsSelected);
    }

    /// <summary>
    /// Visibility of the main element in the assembly views.
    /// </summary>
    public class VisibilityMainElement : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Handles the changes of these settings; none needs more than the change itself.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
        }
    }

    /// <summary>
    /// Holds a single flag, off by default, that raises PropertyChanged when set.
    /// </summary>
    public class MainElementSplitOnEquality : NotifyPropertyChangedBase
    {
        private bool _splitDimensionsOnEquality;

        public bool SplitDimensionsOnEquality
        {
            get => _splitDimensionsOnEquality;
            set => SetProperty(ref _splitDimensionsOnEquality, value);
        }
    }

    /// <summary>
    /// The dimension priorities, one item per dimensionable type, and the note positioning.
    /// </summary>
    public class DimesnionPrioritys
    {
        /// <summary>
        /// Enum.GetValues returns the values ordered by their numbers, which here match declaration
        /// order, so the list holds ten unselected items from HostedElements to Rebar. A value
        /// added to the enum gets an item automatically. Being a plain List, adding or removing
        /// items raises no change notification.
        /// </summary>
        public List<PriorityItemOnOff<DimensionableItemType>> Priority { get; } = Enum.GetValues(typeof(DimensionableItemType))
            .Cast<DimensionableItemType>().Select(type => new PriorityItemOnOff<DimensionableItemType>(type)).ToList();

        /// <summary>
        /// Created once with its parent, so it keeps the same instance as long as the parent
        /// exists.
        /// </summary>
        public NotePositioningSettings NotePositioningSettings { get; } = new NotePositioningSettings();
    }

    /// <summary>
    /// Six independent flags, all false at start; nothing here links the four side flags to
    /// PutNoteUnderlines or to each other.
    /// </summary>
    public class NotePositioningSettings : NotifyPropertyChangedBase
    {
        private bool _putNoteUnderlines;
        private bool _noteUnderlineTop;
        private bool _noteUnderlineBottom;
        private bool _noteUnderlineLeft;
        private bool _noteUnderlineRight;
        private bool _joinDimensionCorners;

        public bool PutNoteUnderlines
        {
            get => _putNoteUnderlines;
            set => SetProperty(ref _putNoteUnderlines, value);
        }

        public bool NoteUnderlineTop
        {
            get => _noteUnderlineTop;
            set => SetProperty(ref _noteUnderlineTop, value);
        }

        public bool NoteUnderlineBottom
        {
            get => _noteUnderlineBottom;
            set => SetProperty(ref _noteUnderlineBottom, value);
        }

        public bool NoteUnderlineLeft
        {
            get => _noteUnderlineLeft;
            set => SetProperty(ref _noteUnderlineLeft, value);
        }

        public bool NoteUnderlineRight
        {
            get => _noteUnderlineRight;
            set => SetProperty(ref _noteUnderlineRight, value);
        }

        public bool JoinDimensionCorners
        {
            get => _joinDimensionCorners;
            set => SetProperty(ref _joinDimensionCorners, value);
        }
    }
}
