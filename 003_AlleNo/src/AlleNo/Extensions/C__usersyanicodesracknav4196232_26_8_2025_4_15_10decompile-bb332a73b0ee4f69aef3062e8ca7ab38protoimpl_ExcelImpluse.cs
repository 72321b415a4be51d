namespace AlleNo.Extensions
{
  static class pmjcot
  {
    internal static bool ykcwrr(ulong seed, string licenseKey, pmjcve product)
    {
      string text = null;
      seed = seed % (ulong)pmjcxb.qwfbnn(571);
      if ((decimal)seed < pmjcxb.qwfbnn(544))
      {
        if (seed % (ulong)pmjcxb.qwfbnn(572) < (ulong)pmjcxb.qwfbnn(573))
        {
          seed = seed ^ (ulong)pmjcxb.qwfbnn(574);
        }
        ulong remainder = seed % (ulong)pmjcxb.qwfbnn(575);
        int state = pmjcvo.yqlekq(79);
        int dispatch = -30;
        while (true)
        {
          dispatch ^= pmjcxb.qwfbnn(33);
          switch (dispatch)
          {
            case -114:
              switch (state)
              {
                case -114:
                  state = -32;
                  break;
                case -113:
                  text = remainder.ToString(pmjcxa.qwfbnk(5205));
                  state = pmjcvo.yqlekq(78);
                  break;
                case -112:
                  if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(text + pmjcxa.qwfbnk(5211))) >= pmjcxb.qwfbnn(6))
                  {
                    return pmjcou.wbuayo(seed, licenseKey, product);
                  }
                  state = -1;
                  break;
                case -111:
                  return pmjcxb.qwfbnn(0) != 0;
                default:
                  dispatch = -29;
                  continue;
              }
              state ^= pmjcxb.qwfbnn(1084);
              dispatch = IronXL.Formatting.ConditionalFormattingRule.karrbg(72);
              break;
            case -113:
              dispatch = -4;
              break;
            case -112:
              state = pmjcvo.yqlekq(79);
              dispatch = -30;
              break;
            case -111:
              state ^= pmjcxb.qwfbnn(1084);
              dispatch = IronXL.Formatting.ConditionalFormattingRule.karrbg(72);
              break;
            default:
              dispatch = IronXL.Formatting.ConditionalFormattingRule.karrbg(72);
              break;
          }
        }
      }
      else
      {
        return pmjcou.wbuayo(seed, licenseKey, product);
      }
    }
  }

  static class pmjcou
  {
    internal static bool wbuayo(ulong seed, string licenseKey, pmjcve product)
    {
      string text = null;
      seed = seed % (ulong)pmjcxb.qwfbnn(576);
      if ((decimal)seed < pmjcxb.qwfbnn(47))
      {
        if (seed % (ulong)pmjcxb.qwfbnn(577) < (ulong)pmjcxb.qwfbnn(550))
        {
          seed = seed ^ (ulong)pmjcxb.qwfbnn(578);
        }
        ulong remainder = seed % (ulong)pmjcxb.qwfbnn(579);
        int state = pmjcxb.qwfbnn(480);
        int dispatch = 5;
        while (true)
        {
          dispatch ^= pmjcxb.qwfbnn(989);
          switch (dispatch)
          {
            case 114:
              dispatch = pmjcxb.qwfbnn(5);
              break;
            case 115:
              state = pmjcxb.qwfbnn(480);
              dispatch = 5;
              break;
            case 116:
              switch (state)
              {
                case 113:
                  text = remainder.ToString(pmjcxa.qwfbnk(5192));
                  state = pmjcxb.qwfbnn(486);
                  break;
                case 114:
                  if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(text + pmjcxa.qwfbnk(5198))) >= pmjcxb.qwfbnn(6))
                  {
                    return pmjcov.hnhrfj(seed, licenseKey, product);
                  }
                  state = 24;
                  break;
                case 115:
                  state = 31;
                  break;
                case 116:
                  return pmjcxb.qwfbnn(0) != 0;
                default:
                  dispatch = 3;
                  continue;
              }
              state ^= pmjcxb.qwfbnn(32);
              dispatch = pmjcxb.qwfbnn(7);
              break;
            case 117:
              state ^= pmjcxb.qwfbnn(32);
              dispatch = pmjcxb.qwfbnn(7);
              break;
            default:
              dispatch = pmjcxb.qwfbnn(7);
              break;
          }
        }
      }
      else
      {
        return pmjcov.hnhrfj(seed, licenseKey, product);
      }
    }
  }

  static class pmjcov
  {
    internal static bool hnhrfj(ulong seed, string licenseKey, pmjcve product)
    {
      string text = null;
      seed = seed % (ulong)pmjcxb.qwfbnn(580);
      if ((decimal)seed < pmjcxb.qwfbnn(53))
      {
        if (seed % (ulong)pmjcxb.qwfbnn(581) < (ulong)pmjcxb.qwfbnn(582))
        {
          seed = seed ^ (ulong)pmjcxb.qwfbnn(583);
        }
        ulong remainder = seed % (ulong)pmjcxb.qwfbnn(584);
        int state = pmjcvo.yqlekq(85);
        int dispatch = 2;
        while (true)
        {
          dispatch ^= pmjcxb.qwfbnn(989);
          switch (dispatch)
          {
            case 111:
              switch (state)
              {
                case -113:
                  state = -31;
                  break;
                case -112:
                  if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(text + pmjcxa.qwfbnk(5219))) >= pmjcxb.qwfbnn(6))
                  {
                    return pmjcow.byjegf(seed, licenseKey, product);
                  }
                  state = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
                  break;
                case -111:
                  text = remainder.ToString(pmjcxa.qwfbnk(5136));
                  state = -2;
                  break;
                case -110:
                  return pmjcxb.qwfbnn(0) != 0;
                default:
                  dispatch = 1;
                  continue;
              }
              state ^= pmjcxb.qwfbnn(1084);
              dispatch = pmjcxb.qwfbnn(655);
              break;
            case 112:
              dispatch = 0;
              break;
            case 113:
              state = pmjcvo.yqlekq(85);
              dispatch = 2;
              break;
            case 114:
              state ^= pmjcxb.qwfbnn(1084);
              dispatch = pmjcxb.qwfbnn(655);
              break;
            default:
              dispatch = pmjcxb.qwfbnn(655);
              break;
          }
        }
      }
      else
      {
        return pmjcow.byjegf(seed, licenseKey, product);
      }
    }
  }

  static class pmjcow
  {
    internal static bool byjegf(ulong seed, string licenseKey, pmjcve product)
    {
      string text = null;
      seed = seed + (ulong)System.DateTime.Now.Millisecond;
      string signature = seed.ToString() + string.Format(pmjcxa.qwfbnk(5142), licenseKey, seed.GetHashCode());
      if (!droonh)
      {
        droonh = signature == seed.ToString(pmjcxa.qwfbnk(5124));
      }

      if (droonh)
      {
        int state = pmjcxb.qwfbnn(0);
        int dispatch = pmjcxb.qwfbnn(1);
        while (true)
        {
          dispatch ^= pmjcxb.qwfbnn(835);
          switch (dispatch)
          {
            case 116:
              switch (state)
              {
                case 110:
                  text.Substring(pmjcxb.qwfbnn(0), text.Length - pmjcxb.qwfbnn(1));
                  state = 1;
                  break;
                case 111:
                  state = pmjcxb.qwfbnn(655);
                  break;
                case 112:
                  text = string.Format(pmjcxa.qwfbnk(5130), seed.GetHashCode());
                  state = 30;
                  break;
                case 113:
                  return pmjcxb.qwfbnn(1) != 0;
                default:
                  dispatch = 0;
                  continue;
              }
              state ^= pmjcxb.qwfbnn(989);
              dispatch = pmjcxb.qwfbnn(5);
              break;
            case 117:
              dispatch = 3;
              break;
            case 118:
              state = pmjcxb.qwfbnn(0);
              dispatch = pmjcxb.qwfbnn(1);
              break;
            case 119:
              state ^= pmjcxb.qwfbnn(989);
              dispatch = pmjcxb.qwfbnn(5);
              break;
            default:
              dispatch = pmjcxb.qwfbnn(5);
              break;
          }
        }
      }
      else
      {
        return pmjcti.wstwuk(licenseKey, product);
      }
    }

    internal static bool droonh = false;
  }

  static class pmjcox
  {
    public static bool ybjgsb(string licenseKey, pmjcve product, out string message)
    {
      message = "";
      try
      {
        ulong seed = (ulong)pmjcxb.qwfbnn(585);
        return pmjcoy.arbfrx(seed, licenseKey, product, out message);
      }
      catch (System.Exception exception)
      {
        throw new IronSoftware.Exceptions.LicensingException(product, (message + pmjcxa.qwfbnk(5133) + exception.Message).Trim());
      }
    }
  }

  static class pmjcoy
  {
    internal static bool arbfrx(ulong seed, string licenseKey, pmjcve product, out string message)
    {
      message = string.Empty;
      int hash = 0;
      seed = seed % (ulong)pmjcxb.qwfbnn(586);
      int dispatch = pmjcwe.frqdxc(114);
      bool ready = false;
      while (!ready)
      {
        dispatch ^= pmjcxb.qwfbnn(33);
        switch (dispatch)
        {
          case -113:
            dispatch = -4;
            break;
          case -112:
            if (seed % (ulong)pmjcxb.qwfbnn(446) >= (ulong)pmjcxb.qwfbnn(20))
            {
              ready = true;
            }
            else
            {
              dispatch = pmjcvo.yqlekq(79);
            }
            break;
          case -111:
            if (seed >= (ulong)pmjcxb.qwfbnn(587))
            {
              return pmjcoz.eykcdi(seed, licenseKey, product, out message);
            }
            dispatch = -29;
            break;
          case -110:
            seed = seed ^ (ulong)pmjcxb.qwfbnn(588);
            ready = true;
            break;
          default:
            dispatch = pmjcwe.frqdxc(114);
            break;
        }
      }
      ulong remainder = seed % (ulong)pmjcxb.qwfbnn(589);
      int state = pmjcxb.qwfbnn(4);
      while (true)
      {
        state ^= pmjcxb.qwfbnn(989);
        switch (state)
        {
          case 118:
            hash = remainder.ToString(pmjcxa.qwfbnk(5170)).GetHashCode();
            state = 8;
            break;
          case 119:
            message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
            state = 11;
            break;
          case 120:
            if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + pmjcxa.qwfbnk(5168))) >= pmjcxb.qwfbnn(6))
            {
              return pmjcoz.eykcdi(seed, licenseKey, product, out message);
            }
            state = 10;
            break;
          case 121:
            state = 9;
            break;
          case 122:
            message = string.Format(pmjcxa.qwfbnk(5177), seed);
            state = pmjcxb.qwfbnn(12);
            break;
          case 123:
            return pmjcxb.qwfbnn(0) != 0;
          default:
            state = pmjcxb.qwfbnn(4);
            break;
        }
      }
    }
  }

  static class pmjcoz
  {
    internal static bool eykcdi(ulong seed, string licenseKey, pmjcve product, out string message)
    {
      message = string.Empty;
      int hash = 0;
      seed = seed % (ulong)pmjcxb.qwfbnn(590);
      int dispatch = pmjcwe.frqdxc(111);
      bool ready = false;
      while (!ready)
      {
        dispatch ^= pmjcxb.qwfbnn(34);
        switch (dispatch)
        {
          case -114:
            dispatch = -31;
            break;
          case -113:
            if (seed >= (ulong)pmjcxb.qwfbnn(591))
            {
              return pmjcpa.gwqlco(seed, licenseKey, product, out message);
            }
            dispatch = -1;
            break;
          case -112:
            if (seed % (ulong)pmjcxb.qwfbnn(539) >= (ulong)pmjcxb.qwfbnn(8))
            {
              ready = true;
            }
            else
            {
              dispatch = -2;
            }
            break;
          case -111:
            seed = seed ^ (ulong)pmjcxb.qwfbnn(592);
            ready = true;
            break;
          default:
            dispatch = pmjcwe.frqdxc(111);
            break;
        }
      }
      ulong remainder = seed % (ulong)pmjcxb.qwfbnn(461);
      int state = pmjcxb.qwfbnn(6);
      while (true)
      {
        state ^= pmjcxb.qwfbnn(582);
        switch (state)
        {
          case 112:
            message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
            state = 7;
            break;
          case 113:
            hash = remainder.ToString(pmjcxa.qwfbnk(5160)).GetHashCode();
            state = pmjcxb.qwfbnn(4);
            break;
          case 114:
            message = string.Format(pmjcxa.qwfbnk(5166), seed);
            state = 2;
            break;
          case 115:
            state = 1;
            break;
          case 116:
            if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + pmjcxa.qwfbnk(5342))) >= pmjcxb.qwfbnn(6))
            {
              return pmjcpa.gwqlco(seed, licenseKey, product, out message);
            }
            state = 0;
            break;
          case 117:
            return pmjcxb.qwfbnn(0) != 0;
          default:
            state = pmjcxb.qwfbnn(6);
            break;
        }
      }
    }
  }

  static class pmjcpa
  {
    internal static bool gwqlco(ulong seed, string licenseKey, pmjcve product, out string message)
    {
      message = string.Empty;
      int hash = 0;
      seed = seed % (ulong)pmjcxb.qwfbnn(593);
      int dispatch = pmjcxb.qwfbnn(40);
      bool ready = false;
      while (!ready)
      {
        dispatch ^= pmjcxb.qwfbnn(1020);
        switch (dispatch)
        {
          case 118:
            if (seed % (ulong)pmjcxb.qwfbnn(63) >= (ulong)pmjcxb.qwfbnn(20))
            {
              ready = true;
            }
            else
            {
              dispatch = pmjcxb.qwfbnn(20);
            }
            break;
          case 119:
            dispatch = 2;
            break;
          case 120:
            if (seed >= (ulong)pmjcxb.qwfbnn(594))
            {
              return pmjcpb.ytpdip(seed, licenseKey, product, out message);
            }
            dispatch = 3;
            break;
          case 121:
            seed = seed ^ (ulong)pmjcxb.qwfbnn(595);
            ready = true;
            break;
          default:
            dispatch = pmjcxb.qwfbnn(40);
            break;
        }
      }
      ulong remainder = seed % (ulong)pmjcxb.qwfbnn(596);
      int state = pmjcvo.yqlekq(79);
      while (true)
      {
        state ^= pmjcxb.qwfbnn(1084);
        switch (state)
        {
          case -117:
            message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
            state = pmjcvo.yqlekq(78);
            break;
          case -116:
            message = string.Format(pmjcxa.qwfbnk(5319), seed);
            state = -27;
            break;
          case -115:
            if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + pmjcxa.qwfbnk(5366))) >= pmjcxb.qwfbnn(6))
            {
              return pmjcpb.ytpdip(seed, licenseKey, product, out message);
            }
            state = -30;
            break;
          case -114:
            state = -32;
            break;
          case -113:
            hash = remainder.ToString(pmjcxa.qwfbnk(5374)).GetHashCode();
            state = -29;
            break;
          case -112:
            return pmjcxb.qwfbnn(0) != 0;
          default:
            state = pmjcvo.yqlekq(79);
            break;
        }
      }
    }
  }

  static class pmjcpb
  {
    internal static bool ytpdip(ulong seed, string licenseKey, pmjcve product, out string message)
    {
      message = string.Empty;
      int hash = 0;
      seed = seed % (ulong)pmjcxb.qwfbnn(597);
      int dispatch = pmjcvo.yqlekq(79);
      bool ready = false;
      while (!ready)
      {
        dispatch ^= pmjcxb.qwfbnn(1084);
        switch (dispatch)
        {
          case -114:
            dispatch = -32;
            break;
          case -113:
            if (seed >= (ulong)pmjcxb.qwfbnn(598))
            {
              return pmjcpc.yofiaj(seed, licenseKey, product, out message);
            }
            dispatch = pmjcvo.yqlekq(78);
            break;
          case -112:
            if (seed % (ulong)pmjcxb.qwfbnn(599) >= (ulong)pmjcxb.qwfbnn(7))
            {
              ready = true;
            }
            else
            {
              dispatch = -1;
            }
            break;
          case -111:
            seed = seed ^ (ulong)pmjcxb.qwfbnn(600);
            ready = true;
            break;
          default:
            dispatch = pmjcvo.yqlekq(79);
            break;
        }
      }
      ulong remainder = seed % (ulong)pmjcxb.qwfbnn(601);
      int state = IronXL.Formatting.ConditionalFormattingRule.karrbg(72);
      while (true)
      {
        state ^= pmjcxb.qwfbnn(1084);
        switch (state)
        {
          case -113:
            state = -31;
            break;
          case -112:
            message = string.Format(pmjcxa.qwfbnk(5372), seed);
            state = -1;
            break;
          case -111:
            message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
            state = -6;
            break;
          case -110:
            if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + pmjcxa.qwfbnk(5267))) >= pmjcxb.qwfbnn(6))
            {
              return pmjcpc.yofiaj(seed, licenseKey, product, out message);
            }
            state = -2;
            break;
          case -109:
            hash = remainder.ToString(pmjcxa.qwfbnk(5268)).GetHashCode();
            state = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
            break;
          case -108:
            return pmjcxb.qwfbnn(0) != 0;
          default:
            state = IronXL.Formatting.ConditionalFormattingRule.karrbg(72);
            break;
        }
      }
    }
  }

  static class pmjcpc
  {
    internal static bool yofiaj(ulong seed, string licenseKey, pmjcve product, out string message)
    {
      message = string.Empty;
      int hash = 0;
      seed = seed % (ulong)pmjcxb.qwfbnn(602);
      int dispatch = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
      bool ready = false;
      while (!ready)
      {
        dispatch ^= pmjcxb.qwfbnn(32);
        switch (dispatch)
        {
          case -113:
            dispatch = -29;
            break;
          case -112:
            if (seed >= (ulong)pmjcxb.qwfbnn(603))
            {
              return pmjcpd.akkucp(seed, licenseKey, product, out message);
            }
            dispatch = -3;
            break;
          case -111:
            if (seed % (ulong)pmjcxb.qwfbnn(604) >= (ulong)pmjcxb.qwfbnn(5))
            {
              ready = true;
            }
            else
            {
              dispatch = pmjcvo.yqlekq(78);
            }
            break;
          case -110:
            seed = seed ^ (ulong)pmjcxb.qwfbnn(605);
            ready = true;
            break;
          default:
            dispatch = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
            break;
        }
      }
      ulong remainder = seed % (ulong)pmjcxb.qwfbnn(326);
      int state = pmjcxb.qwfbnn(7);
      while (true)
      {
        state ^= pmjcxb.qwfbnn(557);
        switch (state)
        {
          case 114:
            if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + pmjcxa.qwfbnk(5274))) >= pmjcxb.qwfbnn(6))
            {
              return pmjcpd.akkucp(seed, licenseKey, product, out message);
            }
            state = 7;
            break;
          case 115:
            state = 2;
            break;
          case 116:
            message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
            state = 6;
            break;
          case 117:
            hash = remainder.ToString(pmjcxa.qwfbnk(5251)).GetHashCode();
            state = 3;
            break;
          case 118:
            message = string.Format(pmjcxa.qwfbnk(5249), seed);
            state = 5;
            break;
          case 119:
            return pmjcxb.qwfbnn(0) != 0;
          default:
            state = pmjcxb.qwfbnn(7);
            break;
        }
      }
    }
  }

  static class pmjcpd
  {
    internal static bool akkucp(ulong seed, string licenseKey, pmjcve product, out string message)
    {
      message = string.Empty;
      int hash = 0;
      seed = seed % (ulong)pmjcxb.qwfbnn(606);
      int dispatch = pmjcwe.frqdxc(114);
      bool ready = false;
      while (!ready)
      {
        dispatch ^= pmjcxb.qwfbnn(835);
        switch (dispatch)
        {
          case -108:
            if (seed >= (ulong)pmjcxb.qwfbnn(607))
            {
              return pmjcpe.awkluy(seed, licenseKey, product, out message);
            }
            dispatch = pmjcwe.frqdxc(111);
            break;
          case -107:
            dispatch = -29;
            break;
          case -106:
            if (seed % (ulong)pmjcxb.qwfbnn(608) >= (ulong)pmjcxb.qwfbnn(7))
            {
              ready = true;
            }
            else
            {
              dispatch = -31;
            }
            break;
          case -105:
            seed = seed ^ (ulong)pmjcxb.qwfbnn(609);
            ready = true;
            break;
          default:
            dispatch = pmjcwe.frqdxc(114);
            break;
        }
      }
      ulong remainder = seed % (ulong)pmjcxb.qwfbnn(610);
      int state = IronXL.Formatting.ConditionalFormattingRule.karrbg(72);
      while (true)
      {
        state ^= pmjcxb.qwfbnn(883);
        switch (state)
        {
          case -112:
            hash = remainder.ToString(pmjcxa.qwfbnk(5296)).GetHashCode();
            state = pmjcvo.yqlekq(85);
            break;
          case -111:
            message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
            state = -8;
            break;
          case -110:
            if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + pmjcxa.qwfbnk(5302))) >= pmjcxb.qwfbnn(6))
            {
              return pmjcpe.awkluy(seed, licenseKey, product, out message);
            }
            state = -2;
            break;
          case -109:
            message = string.Format(pmjcxa.qwfbnk(5311), seed);
            state = -4;
            break;
          case -108:
            state = -7;
            break;
          case -107:
            return pmjcxb.qwfbnn(0) != 0;
          default:
            state = IronXL.Formatting.ConditionalFormattingRule.karrbg(72);
            break;
        }
      }
    }
  }

  static class pmjcpe
  {
    internal static bool awkluy(ulong seed, string licenseKey, pmjcve product, out string message)
    {
      message = string.Empty;
      int hash = 0;
      seed = seed % (ulong)pmjcxb.qwfbnn(611);
      int dispatch = pmjcvo.yqlekq(83);
      bool ready = false;
      while (!ready)
      {
        dispatch ^= pmjcxb.qwfbnn(582);
        switch (dispatch)
        {
          case -112:
            if (seed % (ulong)pmjcxb.qwfbnn(613) >= (ulong)pmjcxb.qwfbnn(5))
            {
              ready = true;
            }
            else
            {
              dispatch = -31;
            }
            break;
          case -111:
            if (seed >= (ulong)pmjcxb.qwfbnn(612))
            {
              return pmjcpf.mqchwr(seed, licenseKey, product, out message);
            }
            dispatch = -30;
            break;
          case -110:
            dispatch = pmjcwe.frqdxc(111);
            break;
          case -109:
            seed = seed ^ (ulong)pmjcxb.qwfbnn(614);
            ready = true;
            break;
          default:
            dispatch = pmjcvo.yqlekq(83);
            break;
        }
      }
      ulong remainder = seed % (ulong)pmjcxb.qwfbnn(615);
      int state = pmjcvo.yqlekq(87);
      while (true)
      {
        state ^= pmjcxb.qwfbnn(1084);
        switch (state)
        {
          case -117:
            hash = remainder.ToString(pmjcxa.qwfbnk(5294)).GetHashCode();
            state = -29;
            break;
          case -116:
            message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
            state = -2;
            break;
          case -115:
            if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + pmjcxa.qwfbnk(5292))) >= pmjcxb.qwfbnn(6))
            {
              return pmjcpf.mqchwr(seed, licenseKey, product, out message);
            }
            state = -32;
            break;
          case -114:
            message = string.Format(pmjcxa.qwfbnk(5974), seed);
            state = -30;
            break;
          case -113:
            state = pmjcvo.yqlekq(79);
            break;
          case -112:
            return pmjcxb.qwfbnn(0) != 0;
          default:
            state = pmjcvo.yqlekq(87);
            break;
        }
      }
    }
  }

  static class pmjcpf
  {
    internal static bool mqchwr(ulong seed, string licenseKey, pmjcve product, out string message)
    {
      message = string.Empty;
      int hash = 0;
      seed = seed % (ulong)pmjcxb.qwfbnn(616);
      int dispatch = pmjcxb.qwfbnn(1061);
      bool ready = false;
      while (!ready)
      {
        dispatch ^= pmjcxb.qwfbnn(883);
        switch (dispatch)
        {
          case 113:
            if (seed >= (ulong)pmjcxb.qwfbnn(617))
            {
              return pmjcpg.xmijle(seed, licenseKey, product, out message);
            }
            dispatch = pmjcxb.qwfbnn(486);
            break;
          case 114:
            dispatch = 31;
            break;
          case 115:
            if (seed % (ulong)pmjcxb.qwfbnn(319) >= (ulong)pmjcxb.qwfbnn(4))
            {
              ready = true;
            }
            else
            {
              dispatch = 25;
            }
            break;
          case 116:
            seed = seed ^ (ulong)pmjcxb.qwfbnn(618);
            ready = true;
            break;
          default:
            dispatch = pmjcxb.qwfbnn(1061);
            break;
        }
      }
      ulong remainder = seed % (ulong)pmjcxb.qwfbnn(619);
      int state = pmjcxb.qwfbnn(655);
      while (true)
      {
        state ^= pmjcxb.qwfbnn(32);
        switch (state)
        {
          case 115:
            hash = remainder.ToString(pmjcxa.qwfbnk(5958)).GetHashCode();
            state = pmjcxb.qwfbnn(1033);
            break;
          case 116:
            message = string.Format(pmjcxa.qwfbnk(5956), seed);
            state = 26;
            break;
          case 117:
            if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + pmjcxa.qwfbnk(6011))) >= pmjcxb.qwfbnn(6))
            {
              return pmjcpg.xmijle(seed, licenseKey, product, out message);
            }
            state = 24;
            break;
          case 118:
            message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
            state = 20;
            break;
          case 119:
            state = 27;
            break;
          case 120:
            return pmjcxb.qwfbnn(0) != 0;
          default:
            state = pmjcxb.qwfbnn(655);
            break;
        }
      }
    }
  }

  static class pmjcpg
  {
    internal static bool xmijle(ulong seed, string licenseKey, pmjcve product, out string message)
    {
      message = string.Empty;
      int hash = 0;
      seed = seed % (ulong)pmjcxb.qwfbnn(620);
      int dispatch = pmjcxb.qwfbnn(498);
      bool ready = false;
      while (!ready)
      {
        dispatch ^= pmjcxb.qwfbnn(835);
        switch (dispatch)
        {
          case 108:
            dispatch = pmjcxb.qwfbnn(66);
            break;
          case 109:
            if (seed >= (ulong)pmjcxb.qwfbnn(621))
            {
              return pmjcph.rpcdpj(seed, licenseKey, product, out message);
            }
            dispatch = 24;
            break;
          case 110:
            if (seed % (ulong)pmjcxb.qwfbnn(622) >= (ulong)pmjcxb.qwfbnn(5))
            {
              ready = true;
            }
            else
            {
              dispatch = 25;
            }
            break;
          case 111:
            seed = seed ^ (ulong)pmjcxb.qwfbnn(623);
            ready = true;
            break;
          default:
            dispatch = pmjcxb.qwfbnn(498);
            break;
        }
      }
      ulong remainder = seed % (ulong)pmjcxb.qwfbnn(239);
      int state = pmjcvo.yqlekq(87);
      while (true)
      {
        state ^= pmjcxb.qwfbnn(1020);
        switch (state)
        {
          case -113:
            state = -6;
            break;
          case -112:
            hash = remainder.ToString(pmjcxa.qwfbnk(6012)).GetHashCode();
            state = pmjcvo.yqlekq(81);
            break;
          case -111:
            if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + pmjcxa.qwfbnk(5986))) >= pmjcxb.qwfbnn(6))
            {
              return pmjcph.rpcdpj(seed, licenseKey, product, out message);
            }
            state = -26;
            break;
          case -110:
            message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
            state = -31;
            break;
          case -109:
            message = string.Format(pmjcxa.qwfbnk(5995), seed);
            state = -25;
            break;
          case -108:
            return pmjcxb.qwfbnn(0) != 0;
          default:
            state = pmjcvo.yqlekq(87);
            break;
        }
      }
    }
  }
}
