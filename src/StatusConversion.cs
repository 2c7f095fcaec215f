/*
 * Maps a group status string to its TScanStatus value by exact, case-sensitive match, with each
 * recognised string picking a single value.
 */
namespace Quest.Tuning.SQLSvr.Scanner {
    public static class StatusConversion {
        public static TScanStatus StringToGroupStatus(string aGroupStatus) {
            switch (aGroupStatus) {
                case "GroupWorking": {
                    return TScanStatus.Grp_Working;
                }
                case "GroupWorkingNeedToReview": {
                    return TScanStatus.Grp_WorkingNeedReviewJob;
                }
                case "GroupCompleteAll": {
                    return TScanStatus.Grp_CompletedAll;
                }
                case "GroupCompleteNoValidSQL": {
                    return TScanStatus.Grp_CompletedNoValidSQLFound;
                }
                case "GroupWaitForUserErrorAborted": {
                    return TScanStatus.Grp_WaitForUserErrorAborted;
                }
                case "GroupNotComplete": {
                    return TScanStatus.Grp_NotCompleted;
                }
                // Any other string, including null or a different casing such as "groupworking",
                // ends up here and reads as not completed, just like "GroupNotComplete", so an
                // unknown status never raises an error.
                default: {
                    return TScanStatus.Grp_NotCompleted;
                }
            }
        }
    }
}
