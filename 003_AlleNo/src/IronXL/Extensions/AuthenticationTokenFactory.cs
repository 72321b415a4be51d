/*
 * Maps either an AuthType value or the length of a token byte array to a new token writer. The
 * enum overload is a direct switch. The two byte-array overloads test inclusive length ranges
 * whose bounds come from ConstantPool, one set for raw bytes and another for encoded bytes. Only
 * the length decides the type: the array contents are never read, and the returned token is built
 * by its own parameterless constructor.
 */
using IronXL.Options;
using System;

namespace IronXL.Extensions
{
	internal static class AuthenticationTokenFactory
	{
		public static IAuthTokenWriter BuildAuthToken(AuthType authType)
		{
			// Any AuthType value outside the five handled cases, including an undefined value cast
			// to the enum, ends in ArgumentException.
			switch (authType)
			{
			case AuthType.IntegratedAuth:
				return new IntegratedAuthenticationToken();
			case AuthType.BasicAuth:
				return new BasicAuthenticationToken();
			case AuthType.BearerToken:
				return new BearerAuthenticationToken();
			case AuthType.ApiKey:
				return new ApiKeyAuthenticationToken();
			case AuthType.LinkedInToken:
				return new LinkedInTokenAuthenticationToken();
			default:
				throw new ArgumentException("Invalid token type provided for authentication token builder");
			}
		}

		public static IAuthTokenWriter BuildAuthToken(byte[] authTokenArrBytes)
		{
			// A null array throws NullReferenceException here. Ranges are tried in order, so if
			// two ranges overlap, the earlier token type wins.
			int length = authTokenArrBytes.Length;
			if (length >= ConstantPool.Get(67) && length <= ConstantPool.Get(79))
			{
				return new IntegratedAuthenticationToken();
			}
			if (length >= ConstantPool.Get(33) && length <= ConstantPool.Get(46))
			{
				return new BasicAuthenticationToken();
			}
			if (length >= ConstantPool.Get(24) && length <= ConstantPool.Get(48))
			{
				return new BearerAuthenticationToken();
			}
			if (length >= ConstantPool.Get(172) && length <= ConstantPool.Get(205))
			{
				return new ApiKeyAuthenticationToken();
			}
			if (length >= ConstantPool.Get(223) && length <= ConstantPool.Get(248))
			{
				return new LinkedInTokenAuthenticationToken();
			}
			throw new ArgumentException($"Unknown authenticationToken received for auth button values: {length}");
		}

		public static IAuthTokenWriter BuildAuthTokenFromEncoded(byte[] authTokenEncodedBytes)
		{
			int length = authTokenEncodedBytes.Length;
			if (length >= ConstantPool.Get(12) && length <= ConstantPool.Get(34))
			{
				return new IntegratedAuthenticationToken();
			}
			if (length >= ConstantPool.Get(74) && length <= ConstantPool.Get(81))
			{
				return new BasicAuthenticationToken();
			}
			if (length >= ConstantPool.Get(31) && length <= ConstantPool.Get(93))
			{
				return new BearerAuthenticationToken();
			}
			// These bounds use the same ConstantPool indices as the BasicAuth test in the
			// raw-length overload.
			if (length >= ConstantPool.Get(33) && length <= ConstantPool.Get(46))
			{
				return new ApiKeyAuthenticationToken();
			}
			if (length >= ConstantPool.Get(48) && length <= ConstantPool.Get(303))
			{
				return new LinkedInTokenAuthenticationToken();
			}
			throw new ArgumentException($"Unknown string authenticationToken received for auth button values: {length}");
		}
	}
}
