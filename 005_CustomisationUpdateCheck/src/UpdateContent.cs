/*
 * Holds an update notice's audience, message and notes links.
 */
using System;
using System.Collections.Generic;

namespace CustomisationUpdateCheck
{
    class UpdateContent
    {
        public String Audience {get;set;}

        public String Message {get;set;}

        public List<NotesLink> NotesLinks { get; set; }

        public UpdateContent() {
            // Starts empty so callers can add links without a null check.
            NotesLinks = new List<NotesLink>();
        }
    }
}
