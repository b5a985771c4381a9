/*
 * Options for copying an application: NumberOfCopies starts at 1, the two id lists start null,
 * plus a grantee name and an action string.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class CopyZENDALIXApplicationBodyDTO
    {

        public int NumberOfCopies { get; set; } = 1;
        public List<int> StandalonePropValueIdsToCopy { get; set; }
        public List<int> RepeatingGridValueIdsToCopy { get; set; }

        public string GranteeName { get; set; }

        public string Action { get; set; }

    }
}
