/*
 * Implements ICutsPrecollector without inspecting geometry, returning a preset cut list.
 */
using TelnoRel.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using TelnoRel.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace TelnoRel.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();

        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
        {
            // Hands back the stored list itself, not a copy, so caller changes persist.
            return Cuts;
        }
    }
}
