namespace ZalleDor
{
    class SpeakText
    {
        public void SpeakASynchronously(string text)
        {
        }
    }
}
