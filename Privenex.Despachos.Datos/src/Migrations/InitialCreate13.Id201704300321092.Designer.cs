using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
   
namespace Privenex.Despachos.Datos.Migrations
{
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate13 : IMigrationMetadata
    {
        
        string IMigrationMetadata.Id
        {
            get { return "201704300321092_InitialCreate13"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return "H4sIAAAAAAAEAO0dW3PbthJ+70/Ie6fTmT4cO0mTprWbOE7iE9fx+DhtHwkLkjiBBA4Iy1FP5793QYrgRbRMGqQlWdKMI5ILYLHY/XYXmJ+vf+7I0R4VJ4yOAP8Yg6NozOaIRntAHqbu1Unyn5OjH8+BD7Rhxd/JtHHWd2TogRsxXMEEpNTbQI0uh39LvL13cJvAoAzFAs1BBvj7tVUgEx3wt6smQNpzCkdUHgDpT18/i6p8+vpZVOXTr7946u/u0gzfYlGU/0NZ/h9l+U+z7y/RaH09+wZ0sHXU2wDG+aeiezm4p81QBy9YgJHgYEBMbxiSS3jG/XsqYoSEzNfkgSPiQpArsYDkAxw0cYQGBQQuyAxJyGQEPDPrgHwj4cRlYd4UByl49AoBJ9pJ4GHOCk/GG1DqyckAz9MSYM8vAnZmHrA97EbqYDdyBztRVE47wk6uDC2unexX7tAwxqrdzgo07YzD0k6HzO2uIja5a4xN+9rCKPs6146a+Rrrsj7XuxrnSlzrSpzrSpTrqB3nQ5RrqR3nQJRrpx3nQpRrpR3nQpRrox3nQpRrox3nQpRrox3nQpRrox3nQpRrqx3nQpRrqx3nQpRrqx3nQpRrqx3nQ5Rrqx3nQ5Rrqx3nQWyjXEvtOEeJXFvtOEeJXFvtOEeJXFvtOEfJUWyb1tohQhYz50tjZ2tDZkuLEkb74eJhPIG4bNe1PFwM8SUkUbIFIktoFUTcPZxTL305DxwcO41gWYUBKwu8gIS/GB7m3UTBwU5phISFPIJtbpzOyYe+nwYYOxXOsAjSghBOnQ/JBnyXPthYFM+xAoiARumAJPmCzzJnm4uCGXYg0ZAIXbKEHLBZ5kxzcXDDLkQaMoEL9tADFou8Map0MQK2APUT4QuW4AMWi5xpDgMLFtMAEb5gCz5gscib5DCwYDENEOELtuADFou8KQ4FiwHTABG+YAs+YLHIm+owsGAwDRDhC7bgAxaLvCkOA4sB0wARvmALPmCxyJviMLBgMA0Q4Qu24AMWi7wpDgOLAdMAEb5gCz5gscib4jCwYDANEOELtuADFou8KQ4DiwHTABG+YAs+YLHIm3qr3XA9KAUbg7KjARC2OQPRoBCE7c5D5D2hsEdFAQi3TQTG0xHwN2umQCY6YBtXTYC05xSOqDwA0p++fhZV+fT1s6jKp1+XrVZJ0prklqEaZOmofmJ0ynZUmbVSWgmBEovkD6g9wFt7hPeLCK8X45G7oBGLYD7FIg0AYLDwA7QBUCn23YYG1P9DiaCLQXMphRYYvl5IxlZ/3myADeFLqQIEmKTB9XAPyMfck56P11YBTHTA3m1KjT1/CdiZesD2sBuZg93IHewu1SBVwt2Irgy0T4QvrAHa3OfW71YMoMjWkKGBITkrzUgvsI6Zx2z+bmX9XmRBn+tHjX0ljnUlznUlznUlztU6zofQ2FI7zocot1I7zociN1I7zocot1I7zofQ2lo7zofQ2ho7zofQ2lo7zoeot1I7zgcrt1I7zgcrN1A7zgcrt1A7zgcs10I7zgcst1A7zgcst1A7zgcst1A7zocst1I7zocst1I7zocsN1I7zocot1I7zoct11I7zocst1I7zocst1I7zoeot117DvkOMWJX9vtuEWJX9vtuEWJXdutuEWJX9vNuEeJWduluE2JVdutuEWJXduluEWJXdutuEeJX9uFuEeJXduluE+JXdutu+wNdl1tl28Xc/JFeX79dT9Xetl6Vh3vsHmjKxmA/4E8njOe+zW73LYS8fzl8tPFD+lNEjAomHsX5GZBHSXV2knyX7Aev0RD/v+Rw/022fcb4q3JZG7nqn/Z4lgfYH7sZf2qhOWSgB566YEE5IIHXro4QTkghJeujxFOSCEl66PUU5IISXbo8RTkghJdvkBSNIOcE9UaYcU5IISXbp8RTkghJeuixFOSCEl6yPEU5IIcU/WAIXMtUzbeKs04WKC1MFr2V4thRUlzgMLVp0AU71tHKi22yxXbb661WKaSLaWGvmOAJ697Ckr1s7VhvCsfxEh+vLcF9HjwA4QusfekZ4XX8uGDeT/QWCyhBsk3s8nN9CK2TekxNa/eJKKBTF0wgJ8wGqWt9PFwQw7ECnIBC6YQ18YLPImdV5wsrXIKkSCF2zBGywWeZMczpYsYgAg/cwSfsFjkTXEEWLCYBojwBVvwAYtF3hSHgQWDaYAIX7AFH7BY5E1xGFgwmAaI8AVb8AGLRd4Uh4EFg2mACF+wBR+wWORNcRhYMJgGiPAFW/ABi0XeFIeBBYNpgAhfsAUfsFjkTXEYWDCYBojwBVvwAYtF3hSHgQWDaYAIX7AFH7BY5E1xGFj8h9+ewqz0cQAA"; }
        }
    }
}
