/*
 * Returns localized message texts, each through a parameterless static method that looks up one
 * fixed key in LocalizedStrings.Manager using the LocalizedStrings.resourceCulture field. No
 * method here takes arguments or keeps state of its own. Every call reads those two shared
 * members, so each result depends on how the rest of the partial class sets them up. The keys
 * cover decryption, encryption and decompression failures, signature and SignedInfo checks, body
 * verifier and token validation, and namespace errors. Method names follow no pattern tied to
 * their keys, so callers have to pick a method by the key it returns.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;

namespace App.Resources3
{
	internal partial class LocalizedStrings
	{
		/// <summary>
		/// Nothing is cached here: the lookup runs again on every call. If resourceCulture changes
		/// between two calls, the same method can return its message in a different language.
		/// </summary>
		internal static string ResourceString49872()
		{
			// The key must match the resource entry name exactly, including case. With a
			// ResourceManager, a key that no resource set in the fallback chain contains makes
			// GetString return null instead of throwing, so callers that format or concatenate the
			// result should allow for null.
			return LocalizedStrings.Manager.GetString("DecryptionFailure", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79450()
		{
			return LocalizedStrings.Manager.GetString("EncryptionFailure", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79470()
		{
			// This entry and ModifiedCompressedText further down both concern compressed text.
			// They sit apart in the file, but method order has no effect on which string a lookup
			// returns.
			return LocalizedStrings.Manager.GetString("FailedToDecodeCompressedText", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79490()
		{
			return LocalizedStrings.Manager.GetString("InvalidBodyVerifier", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79510()
		{
			// This key and the three that follow differ only by suffix. Calling the wrong one
			// still succeeds and yields a similar but distinct message, so no error reveals the
			// mix-up.
			return LocalizedStrings.Manager.GetString("InvalidBodyVerifierLength", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79530()
		{
			return LocalizedStrings.Manager.GetString("InvalidBodyVerifierLength20Characters", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79550()
		{
			return LocalizedStrings.Manager.GetString("InvalidBodyVerifierLengthFor20CharacterTokenHash", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79570()
		{
			return LocalizedStrings.Manager.GetString("InvalidBodyVerifierLengthFor20CharacterTokenString", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79590()
		{
			// This key has a near relative in
			// ReceivedRetrieveActionReturnMessageSignatureLengthGreater and ...More further down.
			// Those are separate entries, so editing the wording of one leaves the others
			// unchanged.
			return LocalizedStrings.Manager.GetString("InvalidRetrieveActionReturnMessageSignatureLength", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79610()
		{
			return LocalizedStrings.Manager.GetString("InvalidSignatureLength", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79630()
		{
			// The MessageId key and the MessageIdLength key in the next method are separate
			// entries. One covers the identifier itself and the other its length, and they cannot
			// be swapped without changing the text shown.
			return LocalizedStrings.Manager.GetString("InvalidSignatureMessageId", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79650()
		{
			return LocalizedStrings.Manager.GetString("InvalidSignatureMessageIdLength", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79670()
		{
			return LocalizedStrings.Manager.GetString("InvalidSignatureMethod", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79690()
		{
			return LocalizedStrings.Manager.GetString("InvalidSignatureMethodLength", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79710()
		{
			return LocalizedStrings.Manager.GetString("InvalidSignatureReturnMessageHash", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString49890()
		{
			return LocalizedStrings.Manager.GetString("ModifiedCompressedText", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString49996()
		{
			// The Null* keys from here down through
			// NullSignedInfoTransformsTransformAlgorithmAttribute form their own set. The
			// Received* keys later in the file are different entries, even where the wording looks
			// alike.
			return LocalizedStrings.Manager.GetString("NullBodyVerifier", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50012()
		{
			return LocalizedStrings.Manager.GetString("NullSignature", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50030()
		{
			return LocalizedStrings.Manager.GetString("NullSignatureMethod", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50046()
		{
			return LocalizedStrings.Manager.GetString("NullSignatureMethodElement", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50064()
		{
			// This key and the next differ only by the word Method before Element. A typo in
			// either string would silently land on the wrong entry or on none, in which case the
			// method returns null.
			return LocalizedStrings.Manager.GetString("NullSignatureReturnMessageSignedInfoElement", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50082()
		{
			return LocalizedStrings.Manager.GetString("NullSignatureReturnMessageSignedInfoMethodElement", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50100()
		{
			return LocalizedStrings.Manager.GetString("NullSignedInfo", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50118()
		{
			return LocalizedStrings.Manager.GetString("NullSignedInfoReference", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50134()
		{
			return LocalizedStrings.Manager.GetString("NullSignedInfoReferenceElement", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50152()
		{
			return LocalizedStrings.Manager.GetString("NullSignedInfoReferenceMessageId", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50170()
		{
			return LocalizedStrings.Manager.GetString("NullSignedInfoReferenceTransformsElement", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50206()
		{
			return LocalizedStrings.Manager.GetString("NullSignedInfoReferenceTransformsTransformedDataElement", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50222()
		{
			// This is the longest key in the file. Resource names are matched as whole strings, so
			// any change in the resource file must be copied here character for character.
			return LocalizedStrings.Manager.GetString("NullSignedInfoReferenceTransformsTransformedDataElementAlgorithmAttribute", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50240()
		{
			return LocalizedStrings.Manager.GetString("NullSignedInfoReferenceTypeAttribute", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50258()
		{
			return LocalizedStrings.Manager.GetString("NullSignedInfoReferenceUriAttribute", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50276()
		{
			return LocalizedStrings.Manager.GetString("NullSignedInfoSignatureMethodElement", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50294()
		{
			return LocalizedStrings.Manager.GetString("NullSignedInfoSignatureMethodMethodAttribute", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50312()
		{
			return LocalizedStrings.Manager.GetString("NullSignedInfoSignatureValueElement", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50330()
		{
			return LocalizedStrings.Manager.GetString("NullSignedInfoTransformsElement", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50348()
		{
			return LocalizedStrings.Manager.GetString("NullSignedInfoTransformsTransformAlgorithmAttribute", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50366()
		{
			// NullToken, NullTokenHash and NullTokenString are distinct from the
			// ReceivedNullToken* keys near the end. Keep the two groups apart when adding or
			// renaming entries.
			return LocalizedStrings.Manager.GetString("NullToken", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50384()
		{
			return LocalizedStrings.Manager.GetString("NullTokenHash", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50402()
		{
			return LocalizedStrings.Manager.GetString("NullTokenString", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50418()
		{
			return LocalizedStrings.Manager.GetString("ReceivedBodyVerifierLengthMal20CharacterToken", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50436()
		{
			return LocalizedStrings.Manager.GetString("ReceivedBodyVerifierLengthMalGlobalToken", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50454()
		{
			return LocalizedStrings.Manager.GetString("ReceivedMalformedBodyVerifier", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50472()
		{
			return LocalizedStrings.Manager.GetString("ReceivedMalformedMca", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50490()
		{
			// This method and ResourceString51060 below look up the same key,
			// ReceivedMalformedTokenHash, so they always return identical text. Changing that
			// resource entry affects callers of both.
			return LocalizedStrings.Manager.GetString("ReceivedMalformedTokenHash", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50506()
		{
			return LocalizedStrings.Manager.GetString("ReceivedRetrieveActionReturnMessageSignatureLengthGreater", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50524()
		{
			return LocalizedStrings.Manager.GetString("ReceivedRetrieveActionReturnMessageSignatureLengthMore", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50542()
		{
			return LocalizedStrings.Manager.GetString("ReceivedMoreThanOneRetrieveActionReturnMessageSignature", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50560()
		{
			return LocalizedStrings.Manager.GetString("ReceivedMoreThanOneSignature", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50578()
		{
			return LocalizedStrings.Manager.GetString("ReceivedMoreThanOneSignedInfoReference", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50614()
		{
			// The Less and More keys here form a pair, one for each direction of a length check.
			// Each one is a separate entry and needs its own translation in every culture.
			return LocalizedStrings.Manager.GetString("ReceivedSignatureLengthLess", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50630()
		{
			return LocalizedStrings.Manager.GetString("ReceivedSignatureLengthMore", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79730()
		{
			return LocalizedStrings.Manager.GetString("ReceivedTokenHashLengthMal", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79748()
		{
			// The 20Character and Global variants of the token string length key are separate
			// entries, so each needs its own value in every resource file.
			return LocalizedStrings.Manager.GetString("ReceivedTokenStringLengthMal20Character", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50648()
		{
			return LocalizedStrings.Manager.GetString("ReceivedTokenStringLengthMalGlobal", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50784()
		{
			return LocalizedStrings.Manager.GetString("ReferenceTargetDoesNotExist", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50802()
		{
			// This key describes an empty collection of identifiers. It is a plain text lookup
			// like the rest: the method does no checking of its own.
			return LocalizedStrings.Manager.GetString("RetrieveActionReturnMessageIDsEmpty", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50820()
		{
			return LocalizedStrings.Manager.GetString("SignatureIsNotCenteredOntheSoapHeaderLevelBody", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50838()
		{
			// This returns only the message text. Whatever null check leads to it happens in the
			// caller, and this method never inspects a prefix list.
			return LocalizedStrings.Manager.GetString("SpecifiedPrefixListIsNull", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79766()
		{
			// TryingToSignWithUndefinedNamespace and UndefinedNamespaces, in the next method, are
			// two separate entries for namespace problems. Each has to exist in every culture's
			// resources, or that lookup falls back or returns null.
			return LocalizedStrings.Manager.GetString("TryingToSignWithUndefinedNamespace", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79784()
		{
			return LocalizedStrings.Manager.GetString("UndefinedNamespaces", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50856()
		{
			// The key spells Bodyverifier with a lower-case v, unlike the BodyVerifier keys above.
			// Lookup is case-sensitive by default, so the resource entry must keep this exact
			// spelling.
			return LocalizedStrings.Manager.GetString("ReceivedMalformedBodyverifierElementName", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString50988()
		{
			return LocalizedStrings.Manager.GetString("ReceivedMalformedTokenCanonicalizationMethodElementName", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString51024()
		{
			return LocalizedStrings.Manager.GetString("ReceivedMalformedTokenElementMalTokenStringElementNamespace", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString51042()
		{
			return LocalizedStrings.Manager.GetString("ReceivedMalformedTokenElementName", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString51060()
		{
			// This returns the same entry as ResourceString50490, because the key string is
			// identical.
			return LocalizedStrings.Manager.GetString("ReceivedMalformedTokenHash", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79802()
		{
			return LocalizedStrings.Manager.GetString("ReceivedMalformedTokenString", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79820()
		{
			return LocalizedStrings.Manager.GetString("ReceivedNullTokenCanonicalizationMethodAlgorithmAttribute", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79838()
		{
			return LocalizedStrings.Manager.GetString("ReceivedNullTokenCanonicalizationMethodElement", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79856()
		{
			// This key pairs with ReceivedMalformedTokenElementMalTokenStringElementNamespace
			// above: one for a missing value, one for a malformed value. Only the key string
			// separates them.
			return LocalizedStrings.Manager.GetString("ReceivedNullTokenElementNullTokenStringElementNamespace", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79874()
		{
			return LocalizedStrings.Manager.GetString("ReceivedNullTokenElementName", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString79892()
		{
			return LocalizedStrings.Manager.GetString("ReceivedNullTokenHash", LocalizedStrings.resourceCulture);
		}
		internal static string ResourceString51078()
		{
			// This is the last lookup in the file. It resolves ReceivedNullTokenString with the
			// same manager and culture as every method above.
			return LocalizedStrings.Manager.GetString("ReceivedNullTokenString", LocalizedStrings.resourceCulture);
		}
	}
}
