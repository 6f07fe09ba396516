/*
 * Describes share requests as string-keyed property bags. Each content class stores a modelName
 * taken from a SYMETRO share constant, plus its own keys. Media items (SharePhoto, ShareVideo) are
 * separate bags tagged with a type of "photo" or "video". Content classes embed the media's
 * Properties dictionaries rather than the media objects, so the final request is plain nested
 * dictionaries and arrays. The typed getters only read from Properties with as-casts, so a key
 * holding another type reads as null.
 */
using System;
using System.Collections.Generic;

namespace Jalrizo.Unity
{
	/// <summary>
	/// ShareContent
	/// </summary>
	public class ShareContent : IPropertyInfo
	{
		public IDictionary<string, Object> Properties{ get; private set; }

		public String modelName
		{
			get{ return Properties["modelName"] as String; }
		}

		/// <summary>
		/// Protected, so only subclasses build content, and each of the four shown passes its own
		/// SYMETRO share constant as modelName.
		/// </summary>
		protected ShareContent(string modelName)
		{
			Properties = new Dictionary<String, Object> ();
		    Properties ["modelName"] = modelName;
		}

		/// <summary>
		/// Serves as the delegate for Array.ConvertAll and returns the media's own dictionary, not
		/// a copy, so later edits to a media item's Properties also show in content already built
		/// from it.
		/// </summary>
		protected static IDictionary<String, Object> Converter(ShareMedia media){
			return media.Properties;
		}
	}

	/// <summary>
	/// ShareLinkContent
	/// </summary>
	public class ShareLinkContent : ShareContent
	{
		public String contentUrl
		{
			get{ return Properties["contentUrl"] as String; }
		}

		public ShareLinkContent(String contentUrl) : base(SYMETRO.SYMETROShareLink)
		{
			Properties ["contentUrl"] = contentUrl;
		}

		public static ShareLinkContent Create(String contentUrl)
		{
			return new ShareLinkContent (contentUrl);
		}
	}

	/// <summary>
	/// ShareMedia
	/// </summary>
	public class ShareMedia : IPropertyInfo
	{
		public IDictionary<string, Object> Properties{ get; private set; }

		public String type
		{
			get{ return Properties["type"] as String; }
		}

		protected ShareMedia(String type)
		{
			Properties = new Dictionary<String, Object> ();
			Properties ["type"] = type;
		}

	}

	/// <summary>
	/// ShareMediaContent
	/// </summary>
	public class ShareMediaContent : ShareContent
	{
		public IList<IDictionary<String, Object>> content
		{
			get{ return Properties["content"] as IList<IDictionary<String, Object>>; }
		}

		public ShareMediaContent(params ShareMedia[] media) : base(SYMETRO.SYMETROShareMedia)
		{
			// ConvertAll produces an array of dictionaries, and arrays implement IList, so the
			// content getter's cast succeeds. Calling with no arguments gives an empty array;
			// passing an explicit null array makes ConvertAll throw ArgumentNullException.
			Properties ["content"] = Array.ConvertAll<ShareMedia, IDictionary<String, Object>>(media, Converter);
        }

		public static ShareMediaContent Create(params ShareMedia[] media)
		{
			return new ShareMediaContent(media);
		}
	}

	/// <summary>
	/// SharePhoto
	/// </summary>
	public class SharePhoto : ShareMedia
	{
		public String imageUrl
		{
			get{ return Properties["imageUrl"] as String; }
		}

		/// <summary>
		/// The "photo" tag and imageUrl live in the same dictionary, so each converted entry
		/// carries both keys.
		/// </summary>
		public SharePhoto(String imageUrl) : base("photo")
		{
			Properties ["imageUrl"] = imageUrl;
		}
	}

	/// <summary>
	/// SharePhotoContent
	/// </summary>
	public class SharePhotoContent : ShareContent
	{
		public IList<IDictionary<String, Object>> content
		{
			get{ return Properties["content"] as IList<IDictionary<String, Object>>; }
		}

		public SharePhotoContent(params SharePhoto[] photo) : base(SYMETRO.SYMETROSharePhoto)
		{
			Properties ["content"] = Array.ConvertAll<SharePhoto, IDictionary<String, Object>>(photo, Converter);
		}

		public static SharePhotoContent Create(params SharePhoto[] photo)
		{
			return new SharePhotoContent(photo);
		}
	}

	/// <summary>
	/// ShareVideo
	/// </summary>
	public class ShareVideo : ShareMedia
	{
		public String localUrl
		{
			get{ return Properties["localUrl"] as String; }
		}
		
		/// <summary>
		/// Tagged "video"; the file location goes under localUrl, not imageUrl.
		/// </summary>
		public ShareVideo(String localUrl) : base("video")
		{
			Properties ["localUrl"] = localUrl;
		}
	}

	/// <summary>
	/// ShareVideoContent
	/// </summary>
	public class ShareVideoContent : ShareContent
	{
		public String contentTitle
		{
			get{ return Properties["contentTitle"] as String; }
		}
		public String contentDescription
		{
			get{ return Properties["contentDescription"] as String; }
		}
		public IDictionary<string, Object> preview
		{
			get{ return Properties["preview"] as IDictionary<string, Object>; }
		}
		public IDictionary<string, Object> video
		{
			get{ return Properties["video"] as IDictionary<string, Object>; }
		}

		public ShareVideoContent(ShareVideo video, SharePhoto preview, String contentTitle, String contentDescription) : base(SYMETRO.SYMETROShareVideo)
		{
			// The video is dereferenced without a check, so a null video throws
			// NullReferenceException; only preview is allowed to be null.
			Properties ["video"] = video.Properties;
			Properties ["preview"] = preview == null ? null : preview.Properties;
			Properties ["contentTitle"] = contentTitle;
			Properties ["contentDescription"] = contentDescription;
		}

		/// <summary>
		/// Only video is required. Title and description default to empty strings, and a missing
		/// preview is stored as a null entry under "preview" rather than left out.
		/// </summary>
		public static ShareVideoContent Create(ShareVideo video, SharePhoto preview = null, String contentTitle = "", String contentDescription = "")
		{
			return new ShareVideoContent(video, preview, contentTitle, contentDescription);
		}
	}
}
