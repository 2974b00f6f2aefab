/*
 * Result objects that carry a success flag, a message and a numeric code, with generic forms that
 * add one or two values. The code follows the flag: 0 on success and -1 on failure, unless a code
 * is given.
 */
namespace WP.GatherExpert
{
    public class GxResult
    {
		public bool Success;
		public string Message;
		public long Code;

		public GxResult()
		{
			Success = true;
			Message = "执行成功";
			Code = 0;
		}


		public GxResult(bool success, string message)
		{
			Success = success;
			Message = message;
			if (success)
				Code = 0;
			else
				Code = -1;
		}

		public GxResult(string message)
		{
			Success = false;
			Message = message;
			Code = -1;
		}

		/// <summary>
		/// This is the only constructor that sets a custom code, and it always marks failure.
		/// </summary>
		public GxResult(string message, int nCode)
		{
			Success = false;
			Message = message;
			Code = nCode;
		}

    }

	public class GxResult<T> : GxResult
	{
		public T ResultValue;

		public GxResult()
		{
		}

		public GxResult(bool success, string message)
			: base(success, message)
		{
		}

		/// <summary>
		/// Uses the parameterless base constructor, so the result reports success with code 0.
		/// </summary>
		public GxResult(T t)
		{
			ResultValue = t;
		}

		public GxResult(bool success, string message, T t)
			: base(success, message)
		{
			ResultValue = t;
		}
	}

	public class GxResult<T1, T2> : GxResult
	{
		public T1 ResultValue1;
		public T2 ResultValue2;

		public GxResult()
		{
		}

		public GxResult(bool success, string message)
			: base(success, message)
		{
		}

		/// <summary>
		/// Like the single-value form, these constructors report success with code 0.
		/// </summary>
		public GxResult(T1 t1)
		{
			ResultValue1 = t1;
		}

		public GxResult(T1 t1, T2 t2)
		{
			ResultValue1 = t1;
			ResultValue2 = t2;
		}


		public GxResult(bool success, string message, T1 t1)
			: base(success, message)
		{
			ResultValue1 = t1;
		}

		public GxResult(bool success, string message, T1 t1, T2 t2)
			: base(success, message)
		{
			ResultValue1 = t1;
			ResultValue2 = t2;
		}

	}

}
