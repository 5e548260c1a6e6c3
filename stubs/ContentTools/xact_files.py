#!/usr/bin/env python3
"""Stand-in for Microsoft's XACT tool, which does not run here (byte layout: shared/XACT.md).

Writes OUTDIR/AbductionSounds.xgs (one category, "Default"), OUTDIR/WaveBank.xwb (an in-memory
wave bank of short silent mono 16-bit 22050 Hz PCM waves, one per cue, all sharing the same data)
and OUTDIR/SoundBank.xsb (one simple, non-looping cue per name below, all in category Default).
Usage: xact_files.py OUTDIR
"""
import os, struct, sys

CUES = '''ItemSelected Descending MenuClick Blip Woosh NastyBuzzer Chime WayPointChime AwardmentComplete
BeepChime WarpIn NewLife GameOverBlip WoodImpact MetalHit UFOExplode UFOTurbo UFOTractorBeam UFOShield
SmallGunShot Fireball DeepGunShot FlashBombDrop FlashBombExplode Whoosh BigRock KegExplode CrateExplode
SmallRock Sweet Abducted LittleSplat Splat Moo Chicken MascotHurt MascotPickedUp Helicopter1 TankMoving
FarmerOuch FarmerPutMeDown FarmerOhNo FarmerWhyMe FarmerComeUpThere FarmerThisCantBeGood FarmerMars
FarmerMyLiver FarmerYeeHaw CheerleaderScream CheerleaderOhNo CheerleaderLeaveMeAlone CheerleaderHelp
JockOuch JockNotCoolBro JockKnockItOff JockLookingForAFight JockPutMeDown JockKillMe TownManOuch
TownManThatsNotCool TownManImTelling TownManIDontBelieve TownManIWetMySelf TownManWorstDayEver TownManNoDie
TownLadyOuch TownLadyDontTouchMe TownLadyNoOneLovesYou TownLadyGoAway PoliceOuch PoliceIAmTheLaw
PoliceRegretThis PoliceRespect PoliceBest PoliceKillYou AlienOuch AlienSaveMe AlienFreedom
AlienWeComeInPeace Roswell AlienPhoneHome ArmyMenOuch ArmyMenAlienScum ArmyMenBest ArmyMenKillYou
ArmyMenPay ArmyMenAliensSuck'''.split()
BANK = b'WaveBank'.ljust(64, b'\0')
N = len(CUES)
DATA = bytes(2 * 4410)  # 0.2 s of silence

def pack(fmt, *v): return struct.pack('<' + fmt, *v)

xgs = bytearray(95)
xgs[0:8] = b'XGSF' + pack('HH', 46, 42)
xgs[18] = 1
xgs[19:23] = pack('HH', 1, 0)
xgs[33:41] = pack('II', 77, 95)
xgs[57:65] = pack('II', 87, 95)
xgs[77:95] = pack('BHHBHBB', 0xFF, 0, 0, 0, 0, 0xB4, 0) + b'Default\0'

xwb = (b'WBND' + pack('ii', 46, 44) + pack('10i', 52, 96, 148, 24 * N, 0, 0, 0, 0, 148 + 24 * N, len(DATA))
       + pack('ii', 0, N) + BANK + pack('iii', 24, 64, 4) + bytes(12)
       + pack('6i', 0, 0x810AC444 - 2**32, 0, len(DATA), 0, 0) * N + DATA)

names = b''.join(c.encode() + b'\0' for c in CUES)
sounds = 138 + 5 * N + len(names)
xsb = (b'SDBK' + pack('HH', 46, 43) + bytes(10) + b'\1' + pack('HHHHBHHH', N, 0, 0, N, 1, N, len(names), 0)
       + pack('III', 138, 0, 138 + 5 * N) + bytes(12) + pack('I', 74) + bytes(12) + BANK
       + b''.join(pack('BI', 0, sounds + 12 * i) for i in range(N)) + names
       + b''.join(pack('BHBhBHHB', 0, 0, 0xB4, 0, 0, 0, i, 0) for i in range(N)))
assert len(xwb) == 148 + 24 * N + len(DATA) and xsb[74:78] == b'Wave' and len(set(CUES)) == N

out = sys.argv[1]
os.makedirs(out, exist_ok=True)
for name, data in (('AbductionSounds.xgs', xgs), ('WaveBank.xwb', xwb), ('SoundBank.xsb', xsb)):
    with open(os.path.join(out, name), 'wb') as f:
        f.write(data)
