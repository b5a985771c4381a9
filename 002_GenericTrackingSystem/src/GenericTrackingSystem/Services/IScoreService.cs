/*
 * Declares reads, admin and edit view models, and save and delete for scores;
 * withScorePropListValues defaults to false, and GetScoreViewModel takes a nullable id.
 */
using System.Linq;
using GenericTrackingSystem.Repository.Model;

namespace GenericTrackingSystem.Services
{
    public interface IScoreService
    {
        IQueryable<ScoreDTO> GetAllScoreAsQueryable(bool withScorePropListValues = false);
        IQueryable<ScorePropListValueDTO> GetAllScorePropListValueAsQueryable();
        ScoresAdminViewModel GetScoresAdminViewModel();
        ScoreViewModel GetScoreViewModel(int? scoreId);
        void SaveScore(SaveScoreDTO saveScore);
        void DeleteScore(int scoreId);
        void Dispose();
    }
}
