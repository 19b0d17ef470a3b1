/*
 * Base for question builders holding one Random per instance, plus the game level and content-type
 * bytes that QuestionManagementMusic reads when filtering and drawing.
 */
using System;

namespace Bridenex.MBoss.V2
{
    public class QuestionManagement
    {
        protected Random _rnd;
        protected byte _gameLevel;
        protected byte _typeSelected;
        public QuestionManagement(byte gameLevel, byte typeSelected)
        {
            _rnd = new Random();
            _gameLevel = gameLevel;
            _typeSelected = typeSelected;
		}
    }
}
