// The game's and the C++ library's types that Module.cs names. Module reaches inside them only
// through offsets, so each is an empty struct; a size is given only where a value of the type
// is read inside.
using System.Runtime.InteropServices;

internal struct CBaseObject
{
}

internal struct CGameObject
{
}

internal struct CHUDObject
{
}

/// <summary>
/// The tests keep a level-name string at byte 464 of this object, in a 492-byte block.
/// </summary>
internal struct CObjectManager
{
	internal struct SLevelParams
	{
	}
}

internal struct CWorldObject
{
}

internal struct HWND__
{
}

internal struct _Ctypevec
{
}

internal struct _Cvtvec
{
}

internal struct _iobuf
{
}

internal struct _s__ThrowInfo
{
}

internal struct bad_cast
{
}

internal struct exception
{
}

internal struct lconv
{
}

internal struct tagMSG
{
}

namespace AI
{
	internal struct CRacingLine
	{
	}
}

namespace BEHAVIOR
{
	internal struct CBehavior
	{
	}

	internal struct CPaintBehavior
	{
	}
}

namespace CONSOLE
{
	internal struct CConsole
	{
	}
}

namespace GRAPHICS
{
	internal struct CCamera
	{
	}

	internal struct CFlyingCamera
	{
	}

	internal struct CFreeCamera
	{
	}

	internal struct CGameWorld
	{
	}

	internal struct CGraphicsEngine
	{
	}

	internal struct CHUD
	{
	}

	internal struct COBase
	{
	}

	internal struct COHeightMap
	{
	}

	internal struct COMiniMapSurface
	{
	}

	internal struct COModel
	{
	}

	internal struct COParticleSystem
	{
	}

	internal struct COSphere
	{
	}

	internal struct COSurface
	{
	}

	internal struct COText
	{
	}

	internal struct COrbitalCamera
	{
	}

	internal struct CRBillboard
	{
	}

	internal struct CRColoredSkin
	{
	}

	internal struct CRFont
	{
	}

	internal struct CRModel
	{
	}

	internal struct CRQuadric
	{
	}

	internal struct CRShaderProgram
	{
	}

	internal struct CRTexture
	{
	}

	internal struct CRaceCamera
	{
	}

	internal struct CSkybox
	{
	}

	internal struct CSpinningCamera
	{
	}

	internal struct CTrackingCamera
	{
	}
}

namespace ID
{
	internal struct CIDManager
	{
	}
}

namespace INPUT
{
	internal struct CInputEngine
	{
	}
}

namespace MANAGER
{
	/// <summary>
	/// Module keeps the level's loader pointer at byte 68, and tc deletes it there when it is
	/// nonzero before the base object is destroyed.
	/// </summary>
	internal struct CGameLevel
	{
	}

	/// <summary>
	/// Its first 4 bytes hold the address of the level it was made for, as xe stores it.
	/// </summary>
	internal struct CLevelLoader
	{
	}

	internal struct CMenuLevel
	{
	}

	internal struct CRaceLevel
	{
	}
}

namespace MATH
{
	internal struct SMatrix16
	{
	}

	/// <summary>
	/// su copies these 16 bytes at a time as two 8-byte moves, so one sphere is 16 bytes even
	/// though the struct declares no size.
	/// </summary>
	internal struct SSphere
	{
	}

	internal struct m
	{
	}

	internal struct n
	{
	}

	internal struct o
	{
	}
}

namespace MEMORY
{
	internal struct bh
	{
	}

	internal struct dg
	{
	}
}

namespace NETWORK
{
	internal struct CNetwork
	{
	}
}

namespace PHYSICS
{
	internal struct CPhysicsEngine
	{
	}

	internal struct CPhysicsObject
	{
	}

	internal struct CRigidBody
	{
	}

	internal struct CRigidBodyTemplate
	{
	}
}

namespace SOUND
{
	internal struct CSFX
	{
	}

	internal struct CSoundEngine
	{
	}
}

namespace TIMER
{
	internal struct CGameTimer
	{
	}
}

namespace std
{
	internal struct _Locinfo
	{
	}

	internal struct _Lockit
	{
	}

	internal struct _Mutex
	{
	}

	internal struct _Nonscalar_ptr_iterator_tag
	{
	}

	internal struct _String_base
	{
	}

	/// <summary>
	/// Size 24 covers the six 4-byte fields that the seek tests read back. A value of this type is
	/// copied when passed by value, as StreambufSeekpos receives one, and without the size the copy
	/// would carry a single byte.
	/// </summary>
	[StructLayout (LayoutKind.Sequential, Size = 24)]
	internal struct aj
	{
	}

	internal struct ak
	{
	}

	internal struct al
	{
	}

	internal struct am
	{
	}

	internal struct an
	{
		/// <summary>
		/// su reads the first 4 bytes as an address, and the tests write one there through an int
		/// pointer. The 4-byte size keeps that write inside the local.
		/// </summary>
		[StructLayout (LayoutKind.Sequential, Size = 4)]
		internal struct const_iterator
		{
		}
	}

	/// <summary>
	/// Streams.cs reads the mutex at +4, the locale at +56, the converting facet at +60, the
	/// conversion state at +80 and the opened-file flag at +84.
	/// </summary>
	internal struct bj
	{
	}

	internal struct bw
	{
	}

	internal struct c
	{
		internal struct iterator
		{
		}
	}

	internal struct cg
	{
	}

	internal struct codecvt_base
	{
	}

	internal struct g
	{
	}

	internal struct ios_base
	{
	}

	/// <summary>
	/// Its ios_base sits at +4, which is where vh destroys it.
	/// </summary>
	internal struct j
	{
	}

	/// <summary>
	/// Its ios_base sits at +8, which is where qz destroys it.
	/// </summary>
	internal struct l
	{
	}

	internal struct locale
	{
		internal struct facet
		{
		}
	}

	internal struct logic_error
	{
	}

	internal struct strstream
	{
	}

	internal struct strstreambuf
	{
	}
}
