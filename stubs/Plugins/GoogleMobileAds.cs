// Stand-in for the Google Mobile Ads plug-in: the game only names its namespace (ads are not rebuilt);
// the internal type below makes the namespace exist in this library.
namespace GoogleMobileAds.Api
{
	class Placeholder { }
}
