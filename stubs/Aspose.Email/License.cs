// Stands for Aspose.Email.License, the mail library's licence check. The stand-in has no key and takes none:
// SetLicense always refuses.
using System;
using System.IO;

namespace Aspose.Email
{
    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("No licence can be applied to this stand-in.");
        }
    }
}
