/*
 * Holds either a message id or a message string, tagged by an integer discriminator. Each setter
 * records the tag and the value together. Getters throw BAD_OPERATION until some setter has run,
 * or when the tag names the other branch.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	using System;
	public class message_union : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		internal System.Object _ob_v_;
		/// <summary>
		/// False after construction and set to true by either setter, so discriminator and both
		/// getters throw before the first set.
		/// </summary>
		internal bool _ob_i_;
		/// <summary>
		/// 0 marks the msgId branch and 1 the msgString branch; discriminator converts this number
		/// with message_type.from_int.
		/// </summary>
		internal int _ob_d_;

		internal static bool _OB_check(int d0, int d1)
		{
			return d0 == d1;
		}
		
		public message_union()
		{
			_ob_i_ = false;
		}
		
		public message_type discriminator()
		{
			if (! _ob_i_)
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
            return message_type.from_int(_ob_d_);
		}
		
		public message_id msgId()
		{
			if (! _ob_i_)
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			if (! _OB_check(_ob_d_, 0))
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
            return ((message_id) _ob_v_);
		}
		
		public void  msgId(message_id val)
		{
			_ob_i_ = true;
			_ob_d_ = 0;
			_ob_v_ = val;
		}
		
		public System.String msgString()
		{
			if (! _ob_i_)
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			if (! _OB_check(_ob_d_, 1))
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return ((System.String) _ob_v_);
		}
		
		public void  msgString(System.String val)
		{
			_ob_i_ = true;
			_ob_d_ = 1;
			_ob_v_ = val;
		}
	}
}
