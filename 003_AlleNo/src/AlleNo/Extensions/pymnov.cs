/*
 * Reads pymntb blocks from a text source and turns each into key objects, choosing the decoder by
 * the block's label. aacnrm returns null when puyufn yields nothing, and a pymntw pair for labels
 * ending in a fixed suffix. It returns a single pymntv for two exact labels and throws IOException
 * for any other label. ReadKeyPair parses the payload as a sequence and builds keys according to
 * the label's leading type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace AlleNo.Extensions;

internal sealed class pymnov : pymntd
{
	public pymnov(TextReader reader)
		: base(reader)
	{
	}

	public object aacnrm()
	{
		pymntb pemObject = puyufn();
		if (pemObject == null)
		{
			return null;
		}
		if (pemObject.bkcupe.EndsWith(pymoah.vflain(pymsgz.mckicg(120423), pymsha.mckicj(1388))))
		{
			return ReadKeyPair(pemObject);
		}
		string name = pemObject.bkcupe;
		if (name == pymoah.vflain(pymsgz.mckicg(120377), pymsha.mckicj(1389)))
		{
			return ReadPublicKey(pemObject);
		}
		if (name == pymoah.vflain(pymsgz.mckicg(120344), pymsha.mckicj(1390)))
		{
			return ReadPublicKeyFromSequence(pemObject);
		}
		throw new IOException(pymoah.vflain(pymsgz.mckicg(120563), pymsha.mckicj(1391)) + pemObject.bkcupe);
	}

	private pymntv ReadPublicKeyFromSequence(pymntb pemObject)
	{
		pymnzo structure = pymnzo.byfigz(pymnwh.xjthty(pemObject.bkcupg));
		return new pymnvc(false, structure.xnkvov, structure.xnkvow);
	}

	private pymntv ReadPublicKey(pymntb pemObject)
	{
		return pymnts.prwvpp(pemObject.bkcupg);
	}

	private object ReadKeyPair(pymntb pemObject)
	{
		pymntv publicKey = null;
		pymntv privateKey = null;
		// The type is the label minus the suffix, trimmed; an empty remainder selects the
		// single-key branch below.
		string type = pemObject.bkcupe.Substring(0, pemObject.bkcupe.Length - pymoah.vflain(pymsgz.mckicg(120499), pymsha.mckicj(1392)).Length).Trim();
		IDictionary header = new Dictionary<object, object>();
		byte[] bytes = pemObject.bkcupg;
		foreach (pymnta field in (IEnumerable)pemObject.bkcupf)
		{
			header[field.gwnnqt] = field.gwnnqu;
		}
		// Through the non-generic IDictionary indexer a missing header yields null, so blocks
		// without that field pass this check. This throw sits outside the try, so it reaches the
		// caller unwrapped.
		if ((string)header[pymoah.vflain(pymsgz.mckicg(120469), pymsha.mckicj(1393))] == pymoah.vflain(pymsgz.mckicg(120689), pymsha.mckicj(1394)))
		{
			throw new NotSupportedException(pymoah.vflain(pymsgz.mckicg(120659), pymsha.mckicj(1395)));
		}
		try
		{
			pymnwm sequence = (pymnwm)pymnwh.xjthty(bytes);
			if (type == pymoah.vflain(pymsgz.mckicg(120585), pymsha.mckicj(1396)))
			{
				// The sequence must report the expected yldgle value before its eight fields are
				// read.
				if (sequence.yldgle != pymsha.mckicj(29))
				{
					throw new InvalidOperationException(pymoah.vflain(pymsgz.mckicg(120826), pymsha.mckicj(1398)));
				}
				pymnzx structure = new pymnzx(sequence);
				privateKey = new pymnvd(structure.liwydv, structure.liwydw, structure.liwydx, structure.liwydy, structure.liwydz, structure.liwyea, structure.liwyeb, structure.liwyec);
				publicKey = new pymnvc(false, structure.liwydv, structure.liwydw);
			}
			else if (type == pymoah.vflain(pymsgz.mckicg(120579), pymsha.mckicj(1397)))
			{
				pymnzs structure = new pymnzs(sequence);
				pymnzk algorithm = new pymnzk(pymnzj.cjohit, (pymnwc)structure.hwncho());
				privateKey = pymntr.rjmpvh(new pymnzw(algorithm, structure.yugvcq()));
				pymnxi parameters = structure.hwnchn();
				if (parameters != null)
				{
					publicKey = pymnts.prwvpq(new pymnzm(algorithm, parameters.ctwqhx()));
				}
				else
				{
					// Without stored parameters, the public key is derived from the private key
					// itself.
					publicKey = pymnvo.vqyagq((pymnvi)privateKey);
				}
			}
			else if (type.Length == 0)
			{
				// This branch returns the private key alone rather than a pair.
				return pymntr.rjmpvh(pymnzw.fvepwq(sequence));
			}
			else
			{
				throw new ArgumentException(pymoah.vflain(pymsgz.mckicg(120772), pymsha.mckicj(1399)) + type, pymoah.vflain(pymsgz.mckicg(120715), pymsha.mckicj(1400)));
			}
			return new pymntw(publicKey, privateKey);
		}
		catch (IOException)
		{
			throw;
		}
		catch (Exception ex)
		{
			// Everything else is rewrapped with the type and the inner exception text, including
			// the exceptions thrown above and a failed cast to pymnwm; only IOException passes
			// through untouched.
			throw new InvalidOperationException(pymoah.vflain(pymsgz.mckicg(119928), pymsha.mckicj(1401)) + type + pymoah.vflain(pymsgz.mckicg(119894), pymsha.mckicj(1402)) + ex.ToString());
		}
	}
}
