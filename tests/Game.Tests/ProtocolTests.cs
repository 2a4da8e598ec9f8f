using System.Security.Cryptography;
using System.Text;
using LogicSer;
using Serializer;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void UnsetFieldsAreSkippedAndNumbersAreBigEndian()
    {
        // 只有 Y 有值：头 = 存在位 0b10 << 1 | 1 = 5，其后只有 Y 的 4 字节
        var bytes = new byte[] { 5, 0, 0, 1, 2 };
        // 258 = 1 * 256 + 2, written as four bytes with the high byte first.
        Assert.Equal(bytes, Proto.Marshal(new ReqMoveStick { Y = 258 }));
        ReqMoveStick back = null;
        Proto.Unmarshal(bytes, ref back);
        // The absent X decodes to 0.
        Assert.Equal((0, 258), (back.X, back.Y));
    }

    [Fact]
    public void NestedStructsListsDictionariesEnumsAndStringsRoundTrip()
    {
        // 1L << 40 needs more than 32 bits, so the long must round-trip whole.
        var info = new AccountInfo { UUID = 1L << 40, Name = "战士", Level = 3, PosIndexNumber = SkillOnPosIndex.Three, Package = new PackageInfo() };
        info.Package.Items.Add(new Item { ItemId = 7, Count = 2, ItemType = EquipType.ItemTypeDRUG, AttributeSuper = new LogicSer.Attribute { Hpmax = 100 } });
        info.OnPosSkill.Add(new PosSkill { OnPosSkill = { [1] = 1001 } });
        info.SevenDayTaked.Add(5);
        AccountInfo back = null;
        Proto.Unmarshal(Proto.Marshal(info), ref back);
        Assert.Equal((1L << 40, "战士", 3, SkillOnPosIndex.Three), (back.UUID, back.Name, back.Level, back.PosIndexNumber));
        var item = Assert.Single(back.Package.Items);
        Assert.Equal((7, 2L, EquipType.ItemTypeDRUG, 100), (item.ItemId, item.Count, item.ItemType, item.AttributeSuper.Hpmax));
        Assert.Equal(1001, back.OnPosSkill[0].OnPosSkill[1]);
        Assert.Equal(new[] { 5 }, back.SevenDayTaked);
        Assert.Null(back.GuildName);
        Assert.Null(back.RoleAttribute);
        Assert.Empty(back.Equip);
        Item minus = null;
        // A negative enum value must survive the round trip.
        Proto.Unmarshal(Proto.Marshal(new Item { ItemType = (EquipType)(-1) }), ref minus);
        Assert.Equal((EquipType)(-1), minus.ItemType);

        // A null dictionary value stays null, and the clone holds its own Position objects.
        var notify = new BattleDataNotify { RoleMoving = { [9] = new Position { X = -1, Y = 2 }, [10] = null } };
        var clone = Proto.CloneObject(notify);
        Assert.NotSame(notify.RoleMoving[9], clone.RoleMoving[9]);
        Assert.Equal((-1, 2), (clone.RoleMoving[9].X, clone.RoleMoving[9].Y));
        Assert.Null(clone.RoleMoving[10]);
    }

    [Fact]
    public void FrameNumbersAndPayloadEncryption()
    {
        Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78 }, 0x12345678.IntoBytesBigEnd());
        var key = Encoding.Default.GetBytes("YOUR_KEY");
        var iv = Encoding.Default.GetBytes("YOUR__IV");
        var payload = Proto.Marshal(new ReqAlterName { Name = "新名字" });
        using (var des = DES.Create())
        {
            des.Key = key;
            // Payload encryption is DES in CBC mode. Decrypting with the same 8-byte key and IV
            // gives back the marshalled bytes.
            Assert.Equal(payload, des.DecryptCbc(payload.EncryptFromBytes(key, iv), iv));
        }
    }
}
