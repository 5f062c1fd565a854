// Stand-in for the failure handling of the Revit API (Autodesk.Revit.DB), the host program, which is not here: the host fills a FailuresAccessor and hands it to a preprocessor.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class FailureDefinitionId
    {
        public FailureDefinitionId(Guid guid) { Guid = guid; }
        public Guid Guid { get; }
        public override bool Equals(object obj) => obj is FailureDefinitionId other && other.Guid == Guid;
        public override int GetHashCode() => Guid.GetHashCode();
        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !(a == b);
    }

    public static class BuiltInFailures
    {
        public static class FamilyFailures
        {
            public static FailureDefinitionId CannotMakeTypeCB { get; } = new FailureDefinitionId(new Guid("5c1d6c1e-0000-4000-8000-000000000001"));
        }
    }

    public enum FailureResolutionType
    {
        Default,
        DeleteElements
    }

    public enum FailureProcessingResult
    {
        Continue,
        ProceedWithRollBack,
        ProceedWithCommit,
        WaitForUserInput
    }

    public class FailureMessageAccessor
    {
        private readonly FailureDefinitionId _definitionId;

        /// <summary>Stand-in only: the host records the resolutions it has already tried.</summary>
        public FailureMessageAccessor(FailureDefinitionId definitionId, params FailureResolutionType[] attemptedResolutions)
        {
            _definitionId = definitionId;
            AttemptedResolutions = attemptedResolutions;
        }

        internal IList<FailureResolutionType> AttemptedResolutions { get; }
        public FailureDefinitionId GetFailureDefinitionId() => _definitionId;
    }

    public class FailuresAccessor
    {
        private readonly IList<FailureMessageAccessor> _messages;

        /// <summary>Stand-in only: the host hands over the failures of one transaction.</summary>
        public FailuresAccessor(IList<FailureMessageAccessor> messages)
        {
            _messages = messages;
        }

        public IList<FailureMessageAccessor> GetFailureMessages() => _messages;
        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor message) => message.AttemptedResolutions;
    }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }
}
