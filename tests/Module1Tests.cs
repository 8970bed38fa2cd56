/*
 * Calls Module1's helpers directly, on values built on the stack or in a zeroed buffer, and checks
 * their results. It covers GUID comparison and conversion, packing two 32-bit values into 64,
 * HRESULT and time conversions, the presenter's offset, area and aspect-ratio arithmetic, its
 * state checks read at fixed field offsets, and the lock's reference count.
 */
using System;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Module1's own logic, where it depends neither on Windows nor on the width of a pointer.
	/// </summary>
	public unsafe class Module1Tests
	{
		[Fact]
		public void Guids_compare_and_convert()
		{
			Guid managed = new Guid("0123abcd-4567-89ab-cdef-0123456789ab");
			// The managed Guid is written straight over each _GUID through a pointer, so both hold
			// identical bytes.
			_GUID one = default(_GUID);
			_GUID other = default(_GUID);
			*(Guid*)&one = managed;
			*(Guid*)&other = managed;
			Assert.Equal(1, Module1.IsEqualGUID(&one, &other));
			Assert.True(Module1.GuidEqual(&one, &other));
			Assert.False(Module1.GuidNotEqual(&one, &other));
			// Flipping one bit in the last byte is enough to make the two differ.
			other.Data4[7] ^= 1;
			Assert.Equal(0, Module1.IsEqualGUID(&one, &other));
			Assert.False(Module1.GuidEqual(&one, &other));
			Assert.True(Module1.GuidNotEqual(&one, &other));
			Assert.Equal(managed, Module1.ToManagedGuid(&one));
		}

		[Fact]
		public void Packing_and_units()
		{
			ulong packed = Module1.Pack2UINT32AsUINT64(1920, 1080);
			// 1920 is 0x780 and 1080 is 0x438: the first argument fills the high 32 bits and the
			// second the low 32 bits.
			Assert.Equal(0x0000078000000438UL, packed);
			Assert.Equal(1920u, Module1.HI32(packed));
			Assert.Equal(1080u, Module1.LO32(packed));
			uint high, low;
			Module1.Unpack2UINT32AsUINT64(packed, &high, &low);
			Assert.Equal(1920u, high);
			Assert.Equal(1080u, low);

			// Win32 code 5 becomes 0x80000000 | (7 << 16) | 5. Zero stays zero, and a value that
			// is already negative as an int, such as 0x80004005, comes back unchanged.
			Assert.Equal(unchecked((int)0x80070005), Module1.HRESULT_FROM_WIN32(5));
			Assert.Equal(0, Module1.HRESULT_FROM_WIN32(0));
			Assert.Equal(unchecked((int)0x80004005), Module1.HRESULT_FROM_WIN32(0x80004005));

			long time = 166833;
			// 166833 units of 100 ns are 16.6833 ms, cut to 16. The negative value gives -16, so
			// rounding is toward zero.
			Assert.Equal(16, Module1.HundredNsToMsec(&time));
			time = -166833;
			Assert.Equal(-16, Module1.HundredNsToMsec(&time));
		}

		[Fact]
		public void Offsets_areas_and_aspect()
		{
			_MFOffset offset = default(_MFOffset);
			offset.value = 100;
			Assert.Equal(100f, Module1.CustomEVRPresenter_OffsetToFloat(null, &offset));
			offset.fract = 32768;
			offset.value = 1;
			// fract counts 65536ths, so 1 + 32768/65536 = 1.5.
			Assert.Equal(1.5f, Module1.CustomEVRPresenter_OffsetToFloat(null, &offset));

			_MFVideoArea area = default(_MFVideoArea);
			area.Area.cx = 1920;
			area.Area.cy = 1080;
			Assert.Equal(0, Module1.CustomEVRPresenter_ValidateVideoArea(null, &area, 1920, 1080));
			area.OffsetX.value = 1;
			// Shifting the full 1920-wide area one pixel to the right makes it stop fitting, and
			// the call returns this code instead of 0.
			Assert.Equal(-1072875852, Module1.CustomEVRPresenter_ValidateVideoArea(null, &area, 1920, 1080));
			// -1 + 32768/65536 = -0.5, whose whole part is 0: the area of 1081 rows no longer fits.
			area.OffsetX.value = 0;
			area.OffsetY.fract = 32768;
			area.OffsetY.value = -1;
			area.Area.cy = 1081;
			Assert.Equal(-1072875852, Module1.CustomEVRPresenter_ValidateVideoArea(null, &area, 1920, 1080));

			tagRECT src = new tagRECT { left = 10, top = 20, right = 730, bottom = 500 };
			tagRECT result = default(tagRECT);
			_MFRatio par = new _MFRatio { Numerator = 8, Denominator = 9 };
			// Both rectangles use the same 8:9 pixel ratio, so the 720x480 source size is kept and
			// moved to the origin, and the pointer returned is the output's.
			Assert.True(Module1.CustomEVRPresenter_CorrectAspectRatio(null, &result, &src, &par, &par) == &result);
			Assert.Equal(0, result.left);
			Assert.Equal(0, result.top);
			Assert.Equal(720, result.right);
			Assert.Equal(480, result.bottom);
		}

		[Fact]
		public void Presenter_states()
		{
			fixed (byte* block = new byte[512])
			{
				// A zeroed 512-byte buffer serves as the presenter; the calls read and write
				// fields at fixed byte offsets in it, so the test sets and reads those offsets
				// directly.
				FDK.CustomEVRPresenter* e = (FDK.CustomEVRPresenter*)block;
				int* state = (int*)(block + 28);
				*state = 1;
				Assert.Equal(1, Module1.CustomEVRPresenter_IsActive(e));
				Assert.Equal(0, Module1.CustomEVRPresenter_CheckShutdown(e));
				*state = 3;
				Assert.Equal(1, Module1.CustomEVRPresenter_IsActive(e));
				*state = 2;
				Assert.Equal(0, Module1.CustomEVRPresenter_IsActive(e));
				*state = 4;
				Assert.Equal(0, Module1.CustomEVRPresenter_IsActive(e));
				Assert.Equal(unchecked((int)0xC00D3E85), Module1.CustomEVRPresenter_CheckShutdown(e));

				// The float at offset 284 is still zero here, which counts as scrubbing; 0.001
				// does not.
				Assert.Equal(1, Module1.CustomEVRPresenter_IsScrubbing(e));
				*(float*)(block + 284) = 0.001f;
				Assert.Equal(0, Module1.CustomEVRPresenter_IsScrubbing(e));

				*state = 2;
				Assert.Equal(0, Module1.CustomEVRPresenter_PrepareFrameStep(e, 2));
				Assert.Equal(0, Module1.CustomEVRPresenter_PrepareFrameStep(e, 3));
				// The two requests add up, 2 + 3 = 5, in the int at offset 56, and the int at
				// offset 32 becomes 1.
				Assert.Equal(5, *(int*)(block + 56));
				Assert.Equal(1, *(int*)(block + 32));

				Assert.Equal(-1072861856, Module1.CustomEVRPresenter_ProcessInputNotify(e));
				Assert.Equal(1, *(int*)(block + 252));
			}
		}

		[Fact]
		public void Lock_reference_count()
		{
			// lockHandle is static and shared with the rest of the module, so the test clears it
			// and restores it in finally.
			void* saved = Module1.lockHandle;
			Module1.lockHandle = null;
			try
			{
				Assert.False(Module1.TryEnterLock());
				Module1.AddLockRef();
				Module1.AddLockRef();
				Assert.True(Module1.IsLockInitialized());
				Assert.True(Module1.TryEnterLock());
				Assert.True(Module1.TryExitLock());
				// One release after two adds leaves the lock in place; only the second release
				// removes it.
				Module1.ReleaseLockRef();
				Assert.True(Module1.IsLockInitialized());
				Module1.ReleaseLockRef();
				Assert.False(Module1.IsLockInitialized());
			}
			finally
			{
				Module1.lockHandle = saved;
			}
		}
	}
}
