namespace BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP {
using System;
using System.Collections;
using System.Net;
using BusinessObjects.ThirdParty.OMG.IOP;

internal class Util
{
    public static bool hostMatch(string host1, string host2, bool loopbackMatches)
    {
        // This method asserts that either the hosts match, or that
        // the IP addresses to which they translate match, or
        // alternatively that loopbackMatches is set and that
        // one of the hosts maps to the IP loopback address

	   if (host1.Equals(host2))
            return true;
    
        try
        {
            // Only the first address of each name is compared. Any lookup failure or empty address
            // list lands in the catch and counts as no match.
            IPAddress xlate1IP = Dns.Resolve(host1).AddressList[0];
            IPAddress xlate2IP = Dns.Resolve(host2).AddressList[0];
    
            if (xlate1IP.Equals(xlate2IP))
                return true;
    
            // The loopback test looks only at host2's address.
            if (loopbackMatches)
            {
                IPAddress loopIP = Dns.Resolve("127.0.0.1").AddressList[0];
                return xlate2IP.Equals(loopIP);
            }
    
            return false;
        }
        catch(Exception)
        {
            return false;
        }
    }

    internal static void extractAllProfileInfos(IOR ior, ProfileInfoSeqHolder profileInfoSeq, 
                                                bool performMatch, string host, int port,
                                                bool loopbackMatches)
    {
        // body.port is a signed short, so ports 32768 to 65535 are wrapped to match it. For
        // example, 40000 becomes 40000 - 65536 = -25536.
        short sPort;
        if (port >= 32768)
        {
            sPort = (short)(port - 65536);
        }
        else
        {
            sPort = (short)port;
        }

        ArrayList infos = new ArrayList();

        for (int i = 0; i < ior.profiles.Length; i++)
        {
            // Only FREESSL-tagged profiles are decoded; other profiles are skipped but still count
            // toward index.
            if (ior.profiles[i].tag == BELRALIN.FSSLIOP.TAG_FREESSL_IOP_Fields.value_Renamed)
            {
                byte[] data = ior.profiles[i].profile_data;
                BELRALIN.OCI.Buffer buf = new BELRALIN.OCI.Buffer(data, data.Length);
                BELRALIN.CORBA.InputStream inStream = new BELRALIN.CORBA.InputStream(buf, 0, false, null, false);
                // The byte-order flag at the start of the profile data must be read before the
                // body is decoded.
                inStream._OB_readEndian();
                BELRALIN.FSSLIOP.ProfileBody body = BELRALIN.FSSLIOP.ProfileBodyHelper.read(inStream);

                // A profile is kept only when both port and host match. The port is compared
                // first, so hosts in profiles on other ports are never looked up.
                if (performMatch)
                {
                    bool match = false;
                    if (sPort == body.port)
                    {
                        if ( Util.hostMatch(host, body.host, loopbackMatches))
                            match = true;
                    }
                    
                    if (!match)
                        continue;
                }

                ProfileInfo profileInfo = new ProfileInfo();
                profileInfo.key = body.object_key;
                profileInfo.minor = body.fssliop_version.minor;
                profileInfo.major = body.fssliop_version.major;
                profileInfo.id = ior.profiles[i].tag;
                // index is the position in the full profile list, not among the kept profiles.
                profileInfo.index = i;
                profileInfo.components = body.components;

                infos.Add(profileInfo);
            }
        }

        // New entries are appended after any already in the holder, so value_Renamed must be
        // non-null even when empty. If nothing was kept, the holder is left untouched.
        if (infos.Count > 0)
        {
            int n = profileInfoSeq.value_Renamed.Length;
    
            if (n == 0)
            {
                profileInfoSeq.value_Renamed = new ProfileInfo[infos.Count];
                infos.CopyTo(profileInfoSeq.value_Renamed);
            }
            else
            {
                ProfileInfo[] ss = new ProfileInfo[n + infos.Count];
                Array.Copy(profileInfoSeq.value_Renamed, 0, ss, 0, n);
                for (int j = 0; j < infos.Count; j++)
                {
                    ss[n+j] = (ProfileInfo)infos[j];
                }
                profileInfoSeq.value_Renamed = ss;
            }
        }
    }

    //
    // Compare IOR profiles looking for equivalence, normalizing host
    // names and addresses as is done by the matching method above.
    //
    // It should be possible to have multiple profiles that are equal (i.e.
    // have the same port, host, minor/major version etc.); that aside,
    // the order of the profiles is irrelevant (two IOR's can be equivalent
    // if their profiles are in different orders).  Hence, for a pair of
    // equivalent IOR's, each profile in ior1 must match a profile in ior2
    // and and each profile in ior2 must match a profile in ior1, and the
    // number of ior1-ior2 matches must be the same as the number of
    // ior2-ior1 matches.  We use a nested iteration to go through each set
    // of profiles to find a match, crossing out each profile as it is
    // matched.  After finding all matches (if any), we check to make sure
    // that all profiles had matches (none were left over).
    //
    public static bool equivalent(IOR ior1, IOR ior2)
    {
        // First, count the matching profiles

        int ic1 = 0;
        for (int i = 0; i < ior1.profiles.Length; i++)
        {
            if (ior1.profiles[i].tag == BELRALIN.FSSLIOP.TAG_FREESSL_IOP_Fields.value_Renamed)
                ic1++;
        }
        int ic2 = 0;
        for (int i = 0; i < ior2.profiles.Length; i++)
        {
            if (ior2.profiles[i].tag == BELRALIN.FSSLIOP.TAG_FREESSL_IOP_Fields.value_Renamed)
                ic2++;
        }

        // Only FREESSL-tagged profiles take part. Two IORs with none of them compare as
        // equivalent.
        if (ic1 != ic2)
            return false;

        // Next, decode profiles into profile bodies (this lessens the amount
        // of effort and effluent later)

        BELRALIN.FSSLIOP.ProfileBody[] pb1 = new BELRALIN.FSSLIOP.ProfileBody[ic1];

        int idx = 0;
        for (int i = 0; i < ior1.profiles.Length; i++)
        {
            if (ior1.profiles[i].tag == BELRALIN.FSSLIOP.TAG_FREESSL_IOP_Fields.value_Renamed)
            {
                byte[] data = ior1.profiles[i].profile_data;
                BELRALIN.OCI.Buffer buf = new BELRALIN.OCI.Buffer(data, data.Length);
                BELRALIN.CORBA.InputStream inStream = new BELRALIN.CORBA.InputStream(buf, 0, false, null, false);
                inStream._OB_readEndian();
                pb1[idx++] = BELRALIN.FSSLIOP.ProfileBodyHelper.read(inStream);
            }
        }
        // this is not very likely to happen, but ...

        if (idx != ic1)
            throw new System.ApplicationException();

        BELRALIN.FSSLIOP.ProfileBody[] pb2 = new BELRALIN.FSSLIOP.ProfileBody[ic2];
        idx = 0;
        for (int i = 0; i < ior2.profiles.Length; i++)
        {
            if (ior2.profiles[i].tag == BELRALIN.FSSLIOP.TAG_FREESSL_IOP_Fields.value_Renamed)
            {
                byte[] data = ior2.profiles[i].profile_data;
                BELRALIN.OCI.Buffer buf = new BELRALIN.OCI.Buffer(data, data.Length);
                BELRALIN.CORBA.InputStream inStream = new BELRALIN.CORBA.InputStream(buf, 0, false, null, false);
                inStream._OB_readEndian();
                pb2[idx++] = BELRALIN.FSSLIOP.ProfileBodyHelper.read(inStream);
            }
        }
        // this is not very likely to happen, but ...
        
        if (idx != ic2)
            throw new System.ApplicationException();

        // Now pair up the matching profile bodies, "crossing out"
        // each one as it is matched.  Note on the algorithm: for
        // each profile in the outer loop, we iterate through each
        // of the profiles in ior2 looking for a match.  if a match
        // is found, the entries are nulled -- this effectively crosses
        // them out and makes the later iteration through ior1-unmatched
        // simpler, faster, and less effluent

        for (int i = 0; i < ic1; i++)
        {
            // Each pb2 entry can be consumed once, so a duplicated profile needs as many
            // duplicates on the other side. Each profile pairs with the first match found, and no
            // other pairing is tried.
            for (int j = 0; j < ic2; j++)
            {
                if (pb2[j] == null)
                    continue;

                if (compareBodies(pb1[i], pb2[j]))
                {
                    pb1[i] = null;
                    pb2[j] = null;
                    break;
                }
            }
        }

        // Last step - check that all profiles in ior1 and
        // ior2 have matches - if not, then the IORs are not equivalent
    
        for (int i = 0; i < ic1; i++)
        {
            if (pb1[i] != null)
                return false;
        }
        for (int i = 0; i < ic2; i++)
        {
            if (pb2[i] != null)
                return false;
        }

        return true;
    }


    // Helper routine to compare ProfileBody structures after decoding -
    // does address/host normalization.
    //
    // All profiles are presumed to have a valid object_key.

    internal static bool compareBodies(BELRALIN.FSSLIOP.ProfileBody body1,
                                       BELRALIN.FSSLIOP.ProfileBody body2)
    {
        // Cheap field checks come first, so a mismatch on version, port or key never triggers a
        // host lookup.
        if (body1.fssliop_version.major != body2.fssliop_version.major ||
            body1.fssliop_version.minor != body2.fssliop_version.minor)
            return false;

        if (body1.port != body2.port)
            return false;

        if (body1.object_key.Length != body2.object_key.Length)
            return false;

        for (int i = 0; i < body1.object_key.Length; i++)
        {
            if (body1.object_key[i] != body2.object_key[i])
                return false;
        }

        if (!body1.host.Equals(body2.host))
        {
            try
            {
                // try address comparison

                IPAddress hostIP1 = Dns.Resolve(body1.host).AddressList[0];
                // As in hostMatch, only the first resolved address of each host is compared.
                IPAddress hostIP2 = Dns.Resolve(body2.host).AddressList[0];

                if (!hostIP1.Equals(hostIP2))
                    return false;
            }
            catch (Exception)
            {
                // resolving an IP address threw an exception

                return false;
            }
        }

        return true;
    }

    // Produce a hash value for an IOR - uses a parity checksum of the
    // 2-byte chunks of the object key, and the port number, to generate
    // a hash, then yields something between 0 and maximum.

    public static int hash(IOR ior, int maximum)
    {
        // we don't care about features such as the number of profiles or
        // their orderings, since our main consideration will boil down to
        // a "lowest common denominator" match in any event anyway

        int ph = 0;

        for (int i = 0; i < ior.profiles.Length; i++)
        {
            if (ior.profiles[i].tag == BELRALIN.FSSLIOP.TAG_FREESSL_IOP_Fields.value_Renamed)
            {
                byte[] data = ior.profiles[i].profile_data;
                BELRALIN.OCI.Buffer buf = new BELRALIN.OCI.Buffer(data, data.Length);
                BELRALIN.CORBA.InputStream inStream = new BELRALIN.CORBA.InputStream(buf, 0, false, null, false);
                inStream._OB_readEndian();
                BELRALIN.FSSLIOP.ProfileBody body = BELRALIN.FSSLIOP.ProfileBodyHelper.read(inStream);

                // The host is left out so that hosts compareBodies treats as equal still hash
                // alike. The mask turns a negative short port back into 0 to 65535, so -25536
                // becomes 40000.
                ph ^= body.port & 0xffff;

                // Key bytes are read as little-endian 16-bit words, and an odd trailing byte is
                // ignored. For port 1000 and key {0x01, 0x02}: 1000 ^ 513 = 489. Because of XOR,
                // profile order does not matter and two identical profiles cancel out.
                for (int j = 0; j + 1 < body.object_key.Length; j += 2)
                {
                    ph ^= body.object_key[j+1] * 256 + body.object_key[j];
                }
            }
        }
	   // ph stays within 0 to 65535, so the result lies in 0..maximum. maximum must be at least 0,
	   // since -1 makes this a division by zero.
	   return ph % (maximum + 1);
    }
}
}
