/*
 * Exposes a set of static accessors that each fetch one localized string from the class's
 * ResourceManager, using the culture held in resourceCulture. Every method is a single call to
 * ResourceManager.GetString with a fixed key, so the key literal alone decides which entry comes
 * back. The method name plays no part in the lookup. The methods share only those two class
 * members, keep no state of their own and need no particular call order. Because resourceCulture
 * is read on each call, changing it changes what the next call returns, and a key found in no
 * resource set along the culture fallback chain yields null.
 */
using System.Runtime.CompilerServices;

namespace a8Cj0DvH9F9syEV9mi
{
	internal partial class Resources
	{
		/// <summary>
		/// NoInlining stops the JIT from folding this accessor into its callers, so each call stays
		/// a separate frame. SpecialName only sets a metadata flag, and nothing in the lookup
		/// depends on it. The same pair of attributes repeats on every accessor below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString01()
		{
			// GetString matches the key against entry names exactly and, by default,
			// case-sensitively. Altering even one character of this literal makes the call return
			// null instead of the stored text.
			return ResourceManager.GetString("PIIRI9kAgJpRLrOKnK9GzOJ1VRWWSQvfqUevv4Pa1g=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString022()
		{
			// When resourceCulture is null, GetString uses CultureInfo.CurrentUICulture of the
			// calling thread. The same call can then return different text on threads with
			// different UI cultures.
			return ResourceManager.GetString("gb17lSm+J4z8HfV3pOOrAFVicB39+6+KZx/PC8VFP1c=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString032()
		{
			// Culture fallback example: with resourceCulture set to fr-CA, the lookup tries the
			// fr-CA resource set, then fr, then the neutral resources. The first set that contains
			// the key supplies the result, and null comes back only if none of the three has it.
			return ResourceManager.GetString("66+em9dTWPTS8UcDpT6xW2xQCKCOtTcUMT9GMmc/Hec=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString04()
		{
			// If even the neutral resources cannot be located for the ResourceManager, GetString
			// throws MissingManifestResourceException instead of returning null. This accessor
			// does not catch it, so the exception reaches the caller.
			return ResourceManager.GetString("t/Fy4cbbF4lEKVAqs7BOhk+ppvFE5lvdwHs35PnP7hw=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString052()
		{
			// The entry under this key must hold a string. If the stored object is of another
			// type, GetString throws InvalidOperationException rather than converting it.
			return ResourceManager.GetString("1cnHphDBJYeTrSJmkvtvwpaORynP4Fv8vOY0ND4XEbc=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString062()
		{
			// Nothing is cached here, so each call performs a fresh lookup. Only the
			// ResourceManager's own per-culture resource-set cache spares reloading a culture's
			// resources after its first lookup.
			return ResourceManager.GetString("ViAUiCmT9GPKyZqjKTITbXehFXTU/d98ImfS9f0DIEo=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString072()
		{
			return ResourceManager.GetString("3D3HHAf0ch2XdCBM+xgz3TKXzRsWesiT8pMtEKmA+8I=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString082()
		{
			// A null result is part of the contract for every accessor. Code that dereferences the
			// result or passes it on must allow for a missing entry.
			return ResourceManager.GetString("caQ1V9VpN//AaGwvouo4BGQbSQZ7J9dcpFijgenV/N0=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString09()
		{
			return ResourceManager.GetString("g4l7kOOfY0FytjluTgLyBy1mTnUroh6N84YjQx4XYgE=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString10()
		{
			// Longer keys such as this one work the same way. The literal is passed unchanged to
			// GetString and matched purely as an opaque entry name.
			return ResourceManager.GetString("+I2bm6u6OFgam6JukZ+Q+NQSu38dOQYBK3UaKgTHetAUJWUz5HpG7jD37CRpbWr4", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString112()
		{
			return ResourceManager.GetString("Ef4gYq2VlOJRSznimcwtk+oG7ylNi0GIEr1hV3j5PRI=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString122()
		{
			return ResourceManager.GetString("lBC7UBS0xObc0ytpLxFuyv4U3EtOjNLx+dB9gfiaMec=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString13()
		{
			return ResourceManager.GetString("Fyii1v9m41yj81+xaU4IW134bVZe2WbdM3LWsoNVZP4=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString142()
		{
			return ResourceManager.GetString("4hVuZmsnLP+L/QmYy2TFVD2+YIHkYlmvR9+pxSXbvd4=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString152()
		{
			return ResourceManager.GetString("uNZIJkbanWzILrGohgVqg3H8kYIdtIAywsg+0/i6sQs=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString16()
		{
			// Renaming this method would break only its callers, while editing the key would break
			// the lookup itself. Nothing links the method name to the entry name, so the two
			// change independently.
			return ResourceManager.GetString("yYrRog7LaZvVj20Z+C8XRX32gljI5/As4I+fzWrwnSd9Jl0HX9mNKm8ywLIZAbiU", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString172()
		{
			return ResourceManager.GetString("g7KwrZQb7WdB576ipOXxh/4e7DH7C9i60l2KqO8X0wQ=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString18()
		{
			return ResourceManager.GetString("bkde6dH5UFTWz1UoVQcB7yhGtsB0lG/Yv3YKcXAipLI=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString19()
		{
			return ResourceManager.GetString("TzcD5luu/kacAC908ZSr/f8ZROVoQpWOzqFa0L47DQo=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString202()
		{
			return ResourceManager.GetString("q/2vWrWJhj6lVFHqMF+HP3KmfXTjnpyJS/JCaEsyep4=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString212()
		{
			return ResourceManager.GetString("ksvXoeXrEud4tRpfqULUFJAFOmwwlZd3a4/+LwF3WOM=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString222()
		{
			// Each accessor resolves on its own. A change to one entry's text in the resources
			// shows up only through accessors whose literal names that entry.
			return ResourceManager.GetString("ER+UxNJ0Lca4/btxW7BWur05OAvPcNmkQ6IHW2mWIToSwuPZ5y3wh41B87p05LcW", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString232()
		{
			return ResourceManager.GetString("ebvwvnrv7Z9CG5ITv3gexR73B5L65gVr1hp8/fqopB4=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString24()
		{
			return ResourceManager.GetString("zVQ6e/qjKxT4A3oO/s7zmJAw07Yezn621THtrS72IZ0=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString25()
		{
			return ResourceManager.GetString("pmyMXV/v7gIY4mRVjD7XKc/stZE563+tLvUwvgRmDaE=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString262()
		{
			return ResourceManager.GetString("0mC3XsAvqVomBRD3mwl8wLgBvP3XH6H8igjvuJwGV+I=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString27()
		{
			return ResourceManager.GetString("19lOJPXUUWqzixhZO9tq97NxeaUPTA9EngvWA0TohMo=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString28()
		{
			return ResourceManager.GetString("6z1IoJE2/0EkjGvJPxcgvC4v6IIeEGsscL14BpLf21k=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString29()
		{
			return ResourceManager.GetString("anR4pxgdQmYBbgGo5mSFOoJmthfNYRc8ATbT16Gjk2xdgiTYxeYWw2HKBrAQ3BSA", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString30()
		{
			return ResourceManager.GetString("u/5Jg5AnHjXf2KsQl8KSXOhF99zAsisyKgtjMbgATpM=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString312()
		{
			return ResourceManager.GetString("5M8U+Z5ogTchr3/Si2xKJLPSFwHy8eZE0O2SQd8Eici/YHg0OpM4YU87XkgucxtB", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString32()
		{
			return ResourceManager.GetString("suQFb+Q9J65CDDuCqM0tBTl9kgywscP6rQd34w/jTHU=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString332()
		{
			// Like the shorter keys, this literal must appear verbatim as an entry name in the
			// resources, or the call yields null. Its length changes nothing about how the lookup
			// proceeds.
			return ResourceManager.GetString("gG+8vCBNi8zEJj8k24nwNi4sK9Ldnv4lbHxzat9wQiJ3ObV6Ozz41m9hC3D79MUdSab4vxjffAgOxRj4fnudKij2mlzpMttJ48CduX+Osas=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString342()
		{
			return ResourceManager.GetString("UbBXU74cPTV23IfkLMEDX74isu82jEfKoUmVh/vRGOI=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString352()
		{
			return ResourceManager.GetString("RD6gMZdGd0RTWGtkefkygfhk7inzCPdTq3ez003bRpI=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString36()
		{
			return ResourceManager.GetString("s1/uLnn7wejABIl3la6WDsiCyfHEaoA7NE8axpeFZkw=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString372()
		{
			return ResourceManager.GetString("wz7vv5pZO0pkh36aZRFQP3Y0HSnWiVs548JoMYVE0kjKohz1/RfpZ5cRpUdx7HiP", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString382()
		{
			return ResourceManager.GetString("EAuVqGP71jKt18LbwL5Vwz7MS11jfYqOidNGZ4y9tKY=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString39()
		{
			return ResourceManager.GetString("G+8q7EAyIcqX2SLZScZNzOX99QE8PeHJs9twzgMH+r8=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString402()
		{
			return ResourceManager.GetString("voABhCX3aAbKDgLJKJKRmssAoMw/F5UzgKuh+Ihtqgw=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString41()
		{
			return ResourceManager.GetString("JJ1VKteqw2uGX3ibrrECGVUczHgrpeb1wHhWP7958iM=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString42()
		{
			return ResourceManager.GetString("qUlj177J7D45LlvD+t8c4DPpOqh8u4AmtneJ7Wv7pOQ=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString43()
		{
			// The result depends on resourceCulture at call time. Reading the value once and
			// storing it would freeze whatever culture was active at that moment.
			return ResourceManager.GetString("JBa4CvvrV4NKJ6ruPVojmf0f2HNbjxdx", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString44()
		{
			return ResourceManager.GetString("rEaA2CftRUPzjm0uz00T9H0B5KOyOqeK4vZ+7LUKX3w=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString452()
		{
			return ResourceManager.GetString("VdIUPkY4qIdH+PkDPerz5Qg80N4GXts0", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString46()
		{
			return ResourceManager.GetString("jxJJCIFpLVPRGI5jYBZqKyA3A+Y1h7xciAAxay9eKtCqyaHMzK4A0KxmJnzWiocj", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString47()
		{
			return ResourceManager.GetString("H2KuigJwFTAOTz2kQ3INKRKPkBOZ7eeIcAwVJwChbCg=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString48()
		{
			return ResourceManager.GetString("bZYxHYIoPYOCrvA3TYSp2mceJzw4pB10", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString49()
		{
			return ResourceManager.GetString("qeu8RzEEbRl7Cn3H0FSdxP5dNUh66RMazxZRa/D+5Q8=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString50()
		{
			return ResourceManager.GetString("jUfGUKlAwfbwZZPH6NxkPMLTtrRLzthoe/DcVp1Vl3AejFtr0eYBOpSt6ylgF3qZ", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString512()
		{
			return ResourceManager.GetString("YoJAHXowRCPn0kEn8unV3l/Y4n1HbGn/E4GNMBOCFJx/p92kFg9F/cX8aggOdxjX", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString522()
		{
			return ResourceManager.GetString("uycRU8/EpTI0IrQmn3f31YVxWPpT1aYfNQFYKENJ8BQ=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString53()
		{
			return ResourceManager.GetString("+UDJtBUkXF7fr5i7g0f9Gg4yZLwvGMOlErCBsf4Vrh0=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString54()
		{
			return ResourceManager.GetString("XZjEavx6fHTNkR9JsRJuYZybles3dX/KMBBYKe0RmFg=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString55()
		{
			return ResourceManager.GetString("LSF/RGTljwLreDEOw4YtPmqworwwSw+I7vFyC7cjarG3UN5CZ4Yc9DQETZItubv3", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString562()
		{
			// A new accessor follows this pattern with a new literal that matches a new entry name
			// exactly. Keeping the same attributes and the same culture argument makes it behave
			// like its neighbours.
			return ResourceManager.GetString("EWsuqDBAQ3p4uWNPvClU96BrQJ1tSWv0YNHj1okHzgeXhUwRu0+EQR5erKvqXzZv", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString57()
		{
			return ResourceManager.GetString("RelOVNom4jGWKYBJ88flaLjCCE0ul4+Lr9iOkBH7EdQ=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString582()
		{
			return ResourceManager.GetString("ln7yMvwxc2nTFDF3rJ4EikWLEU1pdD+RHeGEDw9ULAI=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString592()
		{
			return ResourceManager.GetString("f8neF0EJkSWxNRd5rWWzznFbA5dtidHduSC2uR344ZI=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString60()
		{
			return ResourceManager.GetString("PaE6yypIT4obZ7it0IEEJIB4Tq/vPjK4BFi3oupgYuM=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString612()
		{
			return ResourceManager.GetString("b6M+ktR6NZhKGtaQ/BISCYNhIf/FDvN1Sh3CsMC+P5E=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString622()
		{
			return ResourceManager.GetString("8fiFrFVejTSpaMvmmynPhGhT9Od9F9Mlh31urYMTUFQ=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString63()
		{
			return ResourceManager.GetString("PRdLcq4xGgs2bdThCqgj3SgEaNjnh8SCu1SCcNxptp8=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString64()
		{
			// These methods are static and read only shared class members, so they can be called
			// without any instance of Resources. The first lookup for a given culture loads that
			// culture's resource set.
			return ResourceManager.GetString("khUBmaMqGK55ICpMM44gR1rR7RYtDhaN", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString65()
		{
			return ResourceManager.GetString("vvknExHuL6uqduBNTyE3N25mV909Vl5P9GEr+cKdlhU=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString662()
		{
			return ResourceManager.GetString("lnsV3Y6NE1mR1gwt11bWZ29PmNHs6rIw/Oeu8hhuBKw=", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString67()
		{
			return ResourceManager.GetString("PDtWZESSNjsJ5RkqdQqpy9v4PFtJrq0f", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString682()
		{
			return ResourceManager.GetString("8mokVmR4RvsD8yw1oPogajMGy/nRJBTO", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString692()
		{
			return ResourceManager.GetString("YSl0Ny0u7eTz3NPsCvZYKTxMKTf0SNXE", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString70()
		{
			return ResourceManager.GetString("gFqtsxHU4iJRoFRZcElM2csh310iGAvPI//3g0qVo6qyfGSKoIvRn59AkqAmVKOj", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString71()
		{
			// Lookups for different cultures use separate cached resource sets. Switching
			// resourceCulture between calls only changes which set the next lookup starts from.
			return ResourceManager.GetString("dAeHo6gq6f3PDH2zS4rvv2DFcDrT9ahm", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString72()
		{
			return ResourceManager.GetString("mA89gPpq5AwWY6NbKQNsI2n1yXhtndSh", resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceString732()
		{
			// The last accessor keeps the same contract as the others. It returns the stored
			// string for its key under the active culture chain, or null when no set in that chain
			// has the key. It throws when the resources cannot be found or the entry is not a
			// string.
			return ResourceManager.GetString("t4eJ2QNlws/9TdV08ahh2rnAyrH55fmZ", resourceCulture);
		}

	}
}
