#!/usr/bin/env python3
"""Stand-in for the XNA/MonoGame effect compiler (.fx -> .xnb), which cannot run here.

Writes OUTDIR/<Name>.xnb for each Name given: a DesktopGL XNB holding an empty MGFX effect
(OpenGL; no parameters, no shaders, one technique named after the effect, with no passes;
the key is the name's CRC32, since MonoGame caches effects by key) that MonoGame 3.8.3 loads.
The game only loads its effects and never applies them.  Usage: effect_xnb.py OUTDIR Name...
"""
import os, struct, sys, zlib

def s7(n):  # .NET BinaryWriter 7-bit encoded int
    out = b''
    while n >= 0x80:
        out += bytes([n & 0x7F | 0x80]); n >>= 7
    return out + bytes([n])

def string(s):
    b = s.encode(); return s7(len(b)) + b

def xnb(technique):
    i32 = lambda v: struct.pack('<i', v)
    mgfx = b'MGFX' + bytes([10, 0]) + struct.pack('<I', zlib.crc32(technique.encode())) + i32(0) + i32(0) + i32(0) + i32(1) + string(technique) + i32(0) + i32(0) + b'MGFX'
    body = (s7(1) + string('Microsoft.Xna.Framework.Content.EffectReader') + i32(0) + s7(0) + s7(1)
            + i32(len(mgfx)) + mgfx)
    return b'XNBd' + bytes([5, 0]) + i32(10 + len(body)) + body

out = sys.argv[1]
os.makedirs(out, exist_ok=True)
for name in sys.argv[2:]:
    with open(os.path.join(out, name + '.xnb'), 'wb') as f:
        f.write(xnb(name))
