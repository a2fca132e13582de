/*
 * Holds a fixed table of unit stats as pipe-separated strings and serves single fields from it by
 * group, level index and column name. The constructor splits every row once and files it in a map
 * keyed by the group column. Rows keep their array order, so a row's position within its group
 * becomes the level index that lookups use. Callers reach the table through the lazily created
 * shared instance, then call get, getInt or getDataByGroup, while getMaxLevel reports how many
 * rows a group holds. Column names resolve to field positions through the header list, and the
 * group lookup reports an unknown column or a missing group as a sentinel string rather than
 * throwing.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Extends csvDataParent, but only the overloads that take a group and a level read the table; the
/// overrides that take a single number return fixed values and never look at the rows.
/// </summary>
public class TemplateMilitary : csvDataParent
{
    /// <summary>
    /// Header naming the 19 columns in field order. A column's position here is the index used into
    /// every split row, so life is position 10 and range is position 5; renaming or reordering a
    /// name here changes which field every lookup by that name returns.
    /// </summary>
    const string _csvAllKey = @"id|name|group|level|prefab|range|bulletID|ATKMin|ATKMax|defens|life|attackInterval|moveSpeed|icon|unlock|discription|itemId|itemCount|goldCount";
	/// <summary>
	/// Column names from the header, in order. Filled once by the constructor and then only read,
	/// by getTypeNum, getKeyArray and keynum.
	/// </summary>
	List<string> _AllKey;
    /// <summary>
    /// Each entry is one row of 19 pipe-separated fields matching the header. Rows of a group must
    /// be listed in the order their level index should take, because the constructor appends them
    /// in array order. The third field is parsed as an int, so it must stay numeric. Groups
    /// 10010001 to 10010008 have 20 rows each, while each 1002xxxx group has a single row whose
    /// last four fields hold -1.
    /// </summary>
    string [] _csvDataArray = {
		@"1|鹅大厨|10010001|1|PenguinWarrior|2.2|0|11|11|2|70|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|0|0",
		@"2|鹅大厨|10010001|2|PenguinWarrior|2.2|0|13|13|3|80|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|90|360",
		@"3|鹅大厨|10010001|3|PenguinWarrior|2.2|0|15|15|4|90|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|105|420",
		@"4|鹅大厨|10010001|4|PenguinWarrior|2.2|0|17|17|5|100|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|120|480",
		@"5|鹅大厨|10010001|5|PenguinWarrior|2.2|0|19|19|6|110|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|135|540",
		@"6|鹅大厨|10010001|6|PenguinWarrior|2.2|0|21|21|7|120|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|150|600",
		@"7|鹅大厨|10010001|7|PenguinWarrior|2.2|0|23|23|8|130|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|165|660",
		@"8|鹅大厨|10010001|8|PenguinWarrior|2.2|0|25|25|9|140|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|180|720",
		@"9|鹅大厨|10010001|9|PenguinWarrior|2.2|0|27|27|10|150|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|195|780",
		@"10|鹅大厨|10010001|10|PenguinWarrior|2.2|0|29|29|11|160|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|210|840",
		@"11|鹅大厨|10010001|11|PenguinWarrior|2.2|0|31|31|11|170|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|225|900",
		@"12|鹅大厨|10010001|12|PenguinWarrior|2.2|0|33|33|11|180|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|248|990",
		@"13|鹅大厨|10010001|13|PenguinWarrior|2.2|0|35|35|11|190|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|271|1080",
		@"14|鹅大厨|10010001|14|PenguinWarrior|2.2|0|37|37|11|200|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|294|1170",
		@"15|鹅大厨|10010001|15|PenguinWarrior|2.2|0|39|39|11|210|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|317|1260",
		@"16|鹅大厨|10010001|16|PenguinWarrior|2.2|0|41|41|11|220|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|340|1350",
		@"17|鹅大厨|10010001|17|PenguinWarrior|2.2|0|43|43|11|230|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|363|1440",
		@"18|鹅大厨|10010001|18|PenguinWarrior|2.2|0|45|45|11|240|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|386|1530",
		@"19|鹅大厨|10010001|19|PenguinWarrior|2.2|0|47|47|11|250|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|409|1620",
		@"20|鹅大厨|10010001|20|PenguinWarrior|2.2|0|49|49|11|260|1.2|3.2|UI_Icon_Penguin|1|鹅大厨:擅长近身快速攻击，攻击力中等。|50002|432|1710",
		@"101|海盗猫|10010002|1|MaoShooter|16|35201|19|19|2|12|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|0|0",
		@"102|海盗猫|10010002|2|MaoShooter|16|35202|21|21|2|16|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|90|360",
		@"103|海盗猫|10010002|3|MaoShooter|16|35203|23|23|2|20|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|105|420",
		@"104|海盗猫|10010002|4|MaoShooter|16|35204|25|25|2|24|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|120|480",
		@"105|海盗猫|10010002|5|MaoShooter|16|35205|27|27|2|28|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|135|540",
		@"106|海盗猫|10010002|6|MaoShooter|16|35206|29|29|2|32|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|150|600",
		@"107|海盗猫|10010002|7|MaoShooter|16|35207|31|31|2|36|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|165|660",
		@"108|海盗猫|10010002|8|MaoShooter|16|35208|33|33|2|40|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|180|720",
		@"109|海盗猫|10010002|9|MaoShooter|16|35209|35|35|2|44|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|195|780",
		@"110|海盗猫|10010002|10|MaoShooter|16|35210|37|37|2|48|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|210|840",
		@"111|海盗猫|10010002|11|MaoShooter|16|35211|39|39|2|52|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|225|900",
		@"112|海盗猫|10010002|12|MaoShooter|16|35212|41|41|2|56|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|248|990",
		@"113|海盗猫|10010002|13|MaoShooter|16|35213|43|43|2|60|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|271|1080",
		@"114|海盗猫|10010002|14|MaoShooter|16|35214|45|45|2|64|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|294|1170",
		@"115|海盗猫|10010002|15|MaoShooter|16|35215|47|47|2|68|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|317|1260",
		@"116|海盗猫|10010002|16|MaoShooter|16|35216|49|49|2|72|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|340|1350",
		@"117|海盗猫|10010002|17|MaoShooter|16|35217|51|51|2|76|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|363|1440",
		@"118|海盗猫|10010002|18|MaoShooter|16|35218|53|53|2|80|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|386|1530",
		@"119|海盗猫|10010002|19|MaoShooter|16|35219|55|55|2|84|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|409|1620",
		@"120|海盗猫|10010002|20|MaoShooter|16|35220|57|57|2|88|1|3.2|UI_Icon_Cat|3|海盗猫:擅长使用超远距离的穿墙迫击炮，高杀伤速度快。|50003|432|1710",
		@"201|哈迪熊|10010003|1|Xiong|2.1|0|16|16|2|160|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|0|0",
		@"202|哈迪熊|10010003|2|Xiong|2.1|0|18|18|3|180|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|90|360",
		@"203|哈迪熊|10010003|3|Xiong|2.1|0|20|20|4|200|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|105|420",
		@"204|哈迪熊|10010003|4|Xiong|2.1|0|22|22|5|220|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|120|480",
		@"205|哈迪熊|10010003|5|Xiong|2.1|0|24|24|6|240|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|135|540",
		@"206|哈迪熊|10010003|6|Xiong|2.1|0|26|26|7|260|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|150|600",
		@"207|哈迪熊|10010003|7|Xiong|2.1|0|28|28|8|280|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|165|660",
		@"208|哈迪熊|10010003|8|Xiong|2.1|0|30|30|9|300|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|180|720",
		@"209|哈迪熊|10010003|9|Xiong|2.1|0|32|32|10|320|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|195|780",
		@"210|哈迪熊|10010003|10|Xiong|2.1|0|34|34|11|340|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|210|840",
		@"211|哈迪熊|10010003|11|Xiong|2.1|0|36|36|12|360|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|225|900",
		@"212|哈迪熊|10010003|12|Xiong|2.1|0|38|38|13|380|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|248|990",
		@"213|哈迪熊|10010003|13|Xiong|2.1|0|40|40|14|400|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|271|1080",
		@"214|哈迪熊|10010003|14|Xiong|2.1|0|42|42|15|420|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|294|1170",
		@"215|哈迪熊|10010003|15|Xiong|2.1|0|44|44|16|440|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|317|1260",
		@"216|哈迪熊|10010003|16|Xiong|2.1|0|46|46|17|460|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|340|1350",
		@"217|哈迪熊|10010003|17|Xiong|2.1|0|48|48|18|480|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|363|1440",
		@"218|哈迪熊|10010003|18|Xiong|2.1|0|50|50|19|500|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|386|1530",
		@"219|哈迪熊|10010003|19|Xiong|2.1|0|52|52|20|520|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|409|1620",
		@"220|哈迪熊|10010003|20|Xiong|2.1|0|54|54|21|540|2|3.2|UI_Icon_Bear|6|哈迪熊:高防御高杀伤，擅长近身重击，攻击速度较慢。|50004|432|1710",
		@"301|忍者兔|10010004|1|Hedgehog|3|0|20|20|2|95|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|0|0",
		@"302|忍者兔|10010004|2|Hedgehog|3|0|22|22|3|105|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|90|360",
		@"303|忍者兔|10010004|3|Hedgehog|3|0|24|24|4|115|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|105|420",
		@"304|忍者兔|10010004|4|Hedgehog|3|0|26|26|5|125|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|120|480",
		@"305|忍者兔|10010004|5|Hedgehog|3|0|28|28|6|135|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|135|540",
		@"306|忍者兔|10010004|6|Hedgehog|3|0|30|30|7|145|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|150|600",
		@"307|忍者兔|10010004|7|Hedgehog|3|0|32|32|8|155|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|165|660",
		@"308|忍者兔|10010004|8|Hedgehog|3|0|34|34|9|165|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|180|720",
		@"309|忍者兔|10010004|9|Hedgehog|3|0|36|36|10|175|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|195|780",
		@"310|忍者兔|10010004|10|Hedgehog|3|0|38|38|11|185|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|210|840",
		@"311|忍者兔|10010004|11|Hedgehog|3|0|40|40|11|195|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|225|900",
		@"312|忍者兔|10010004|12|Hedgehog|3|0|42|42|11|205|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|248|990",
		@"313|忍者兔|10010004|13|Hedgehog|3|0|44|44|11|215|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|271|1080",
		@"314|忍者兔|10010004|14|Hedgehog|3|0|46|46|11|225|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|294|1170",
		@"315|忍者兔|10010004|15|Hedgehog|3|0|48|48|11|235|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|317|1260",
		@"316|忍者兔|10010004|16|Hedgehog|3|0|50|50|11|245|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|340|1350",
		@"317|忍者兔|10010004|17|Hedgehog|3|0|52|52|11|255|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|363|1440",
		@"318|忍者兔|10010004|18|Hedgehog|3|0|54|54|11|265|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|386|1530",
		@"319|忍者兔|10010004|19|Hedgehog|3|0|56|56|11|275|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|409|1620",
		@"320|忍者兔|10010004|20|Hedgehog|3|0|58|58|11|285|1|3.5|UI_Icon_Hedgehog|11|忍者兔:擅长使用刀法攻击前方和上方，高攻速高杀伤。|50002|432|1710",
		@"401|电工鼠|10010005|1|Suslik|1|0|10|10|2|50|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|0|0",
		@"402|电工鼠|10010005|2|Suslik|1|0|12|12|3|56|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|90|360",
		@"403|电工鼠|10010005|3|Suslik|1|0|14|14|4|62|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|105|420",
		@"404|电工鼠|10010005|4|Suslik|1|0|16|16|5|68|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|120|480",
		@"405|电工鼠|10010005|5|Suslik|1|0|18|18|6|74|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|135|540",
		@"406|电工鼠|10010005|6|Suslik|1|0|20|20|7|80|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|150|600",
		@"407|电工鼠|10010005|7|Suslik|1|0|22|22|8|86|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|165|660",
		@"408|电工鼠|10010005|8|Suslik|1|0|24|24|9|92|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|180|720",
		@"409|电工鼠|10010005|9|Suslik|1|0|26|26|10|98|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|195|780",
		@"410|电工鼠|10010005|10|Suslik|1|0|28|28|11|104|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|210|840",
		@"411|电工鼠|10010005|11|Suslik|1|0|30|30|11|110|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|225|900",
		@"412|电工鼠|10010005|12|Suslik|1|0|32|32|11|116|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|248|990",
		@"413|电工鼠|10010005|13|Suslik|1|0|34|34|11|122|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|271|1080",
		@"414|电工鼠|10010005|14|Suslik|1|0|36|36|11|128|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|294|1170",
		@"415|电工鼠|10010005|15|Suslik|1|0|38|38|11|134|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|317|1260",
		@"416|电工鼠|10010005|16|Suslik|1|0|40|40|11|140|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|340|1350",
		@"417|电工鼠|10010005|17|Suslik|1|0|42|42|11|146|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|363|1440",
		@"418|电工鼠|10010005|18|Suslik|1|0|44|44|11|152|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|386|1530",
		@"419|电工鼠|10010005|19|Suslik|1|0|46|46|11|158|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|409|1620",
		@"420|电工鼠|10010005|20|Suslik|1|0|48|48|11|164|0.8|3.2|UI_Icon_Susliks|16|电工鼠:擅长由上往下进行缓慢的钻击，杀伤力中等。|50002|432|1710",
		@"501|大笨象|10010006|1|Xiang|2|0|3|3|2|700|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|0|0",
		@"502|大笨象|10010006|2|Xiang|2|0|4|4|3|780|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|90|360",
		@"503|大笨象|10010006|3|Xiang|2|0|5|5|4|860|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|105|420",
		@"504|大笨象|10010006|4|Xiang|2|0|6|6|5|940|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|120|480",
		@"505|大笨象|10010006|5|Xiang|2|0|7|7|6|1020|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|135|540",
		@"506|大笨象|10010006|6|Xiang|2|0|8|8|7|1100|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|150|600",
		@"507|大笨象|10010006|7|Xiang|2|0|9|9|8|1180|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|165|660",
		@"508|大笨象|10010006|8|Xiang|2|0|10|10|9|1260|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|180|720",
		@"509|大笨象|10010006|9|Xiang|2|0|11|11|10|1340|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|195|780",
		@"510|大笨象|10010006|10|Xiang|2|0|12|12|11|1420|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|210|840",
		@"511|大笨象|10010006|11|Xiang|2|0|13|13|12|1500|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|225|900",
		@"512|大笨象|10010006|12|Xiang|2|0|14|14|13|1580|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|248|990",
		@"513|大笨象|10010006|13|Xiang|2|0|15|15|14|1660|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|271|1080",
		@"514|大笨象|10010006|14|Xiang|2|0|16|16|15|1740|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|294|1170",
		@"515|大笨象|10010006|15|Xiang|2|0|17|17|16|1820|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|317|1260",
		@"516|大笨象|10010006|16|Xiang|2|0|18|18|17|1900|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|340|1350",
		@"517|大笨象|10010006|17|Xiang|2|0|19|19|18|1980|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|363|1440",
		@"518|大笨象|10010006|18|Xiang|2|0|20|20|19|2060|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|386|1530",
		@"519|大笨象|10010006|19|Xiang|2|0|21|21|20|2140|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|409|1620",
		@"520|大笨象|10010006|20|Xiang|2|0|22|22|21|2220|2|3.2|UI_Icon_Bear_dun|21|大笨象:习得金钟罩铁布衫防御力极高，攻击力较低。|50004|432|1710",
		@"601|大头蝠|10010007|1|Fly|15|35001|22|22|2|28|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|0|0",
		@"602|大头蝠|10010007|2|Fly|15|35002|24|24|2|29|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|90|360",
		@"603|大头蝠|10010007|3|Fly|15|35003|26|26|2|30|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|105|420",
		@"604|大头蝠|10010007|4|Fly|15|35004|28|28|2|31|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|120|480",
		@"605|大头蝠|10010007|5|Fly|15|35005|30|30|2|32|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|135|540",
		@"606|大头蝠|10010007|6|Fly|15|35006|32|32|2|33|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|150|600",
		@"607|大头蝠|10010007|7|Fly|15|35007|34|34|2|34|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|165|660",
		@"608|大头蝠|10010007|8|Fly|15|35008|36|36|2|35|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|180|720",
		@"609|大头蝠|10010007|9|Fly|15|35009|38|38|2|36|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|195|780",
		@"610|大头蝠|10010007|10|Fly|15|35010|40|40|2|37|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|210|840",
		@"611|大头蝠|10010007|11|Fly|15|35011|42|42|2|38|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|225|900",
		@"612|大头蝠|10010007|12|Fly|15|35012|44|44|2|39|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|248|990",
		@"613|大头蝠|10010007|13|Fly|15|35013|46|46|2|40|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|271|1080",
		@"614|大头蝠|10010007|14|Fly|15|35014|48|48|2|41|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|294|1170",
		@"615|大头蝠|10010007|15|Fly|15|35015|50|50|2|42|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|317|1260",
		@"616|大头蝠|10010007|16|Fly|15|35016|52|52|2|43|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|340|1350",
		@"617|大头蝠|10010007|17|Fly|15|35017|54|54|2|44|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|363|1440",
		@"618|大头蝠|10010007|18|Fly|15|35018|56|56|2|45|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|386|1530",
		@"619|大头蝠|10010007|19|Fly|15|35019|58|58|2|46|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|409|1620",
		@"620|大头蝠|10010007|20|Fly|15|35020|60|60|2|47|2|4|UI_Icon_Bat|26|大头蝠:高杀伤中等攻速，擅长由上而下的进行空炸。|50003|432|1710",
		@"701|鹅博士|10010008|1|IcePenguin|14|35101|14|14|2|28|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|0|0",
		@"702|鹅博士|10010008|2|IcePenguin|14|35102|16|16|2|29|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|90|360",
		@"703|鹅博士|10010008|3|IcePenguin|14|35103|18|18|2|30|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|105|420",
		@"704|鹅博士|10010008|4|IcePenguin|14|35104|20|20|2|31|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|120|480",
		@"705|鹅博士|10010008|5|IcePenguin|14|35105|22|22|2|32|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|135|540",
		@"706|鹅博士|10010008|6|IcePenguin|14|35106|24|24|2|33|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|150|600",
		@"707|鹅博士|10010008|7|IcePenguin|14|35107|26|26|2|34|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|165|660",
		@"708|鹅博士|10010008|8|IcePenguin|14|35108|28|28|2|35|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|180|720",
		@"709|鹅博士|10010008|9|IcePenguin|14|35109|30|30|2|36|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|195|780",
		@"710|鹅博士|10010008|10|IcePenguin|14|35110|32|32|2|37|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|210|840",
		@"711|鹅博士|10010008|11|IcePenguin|14|35111|34|34|2|38|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|225|900",
		@"712|鹅博士|10010008|12|IcePenguin|14|35112|36|36|2|39|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|248|990",
		@"713|鹅博士|10010008|13|IcePenguin|14|35113|38|38|2|40|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|271|1080",
		@"714|鹅博士|10010008|14|IcePenguin|14|35114|40|40|2|41|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|294|1170",
		@"715|鹅博士|10010008|15|IcePenguin|14|35115|42|42|2|42|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|317|1260",
		@"716|鹅博士|10010008|16|IcePenguin|14|35116|44|44|2|43|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|340|1350",
		@"717|鹅博士|10010008|17|IcePenguin|14|35117|46|46|2|44|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|363|1440",
		@"718|鹅博士|10010008|18|IcePenguin|14|35118|48|48|2|45|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|386|1530",
		@"719|鹅博士|10010008|19|IcePenguin|14|35119|50|50|2|46|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|409|1620",
		@"720|鹅博士|10010008|20|IcePenguin|14|35120|52|52|2|47|1.2|3.2|UI_Icon_Penguin_bing|31|鹅博士:使用超远距离的冰弹降低防御塔攻击频率，威力中。|50003|432|1710",
		@"2001|摇滚范哥布林|10020001|1|GeBulin|3|0|12|12|2|400|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2002|忍者范哥布林|10020002|1|GeBulin_2|3|0|14|14|4|600|2|1.3|UI_Icon_gblin2|6|-1|-1|-1|-1",
		@"2003|如花范哥布林|10020003|1|GeBulin_3|3|0|16|16|6|800|2|1.3|UI_Icon_gblin4|6|-1|-1|-1|-1",
		@"2004|大叔范哥布林|10020004|1|GeBulin|3|0|20|20|10|1200|2|1.3|UI_Icon_gblin3|6|-1|-1|-1|-1",
		@"2005|哥布林(头目)|10020005|1|GeBulin|3|0|24|24|14|1600|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2006|哥布林(大头目)|10020006|1|GeBulin|3|0|28|28|18|2000|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2011|摇滚范哥布林|10020011|2|GeBulin|3|0|14|14|3|500|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2012|忍者范哥布林|10020012|2|GeBulin_2|3|0|16|16|5|700|2|1.3|UI_Icon_gblin2|6|-1|-1|-1|-1",
		@"2013|如花范哥布林|10020013|2|GeBulin_3|3|0|18|18|7|900|2|1.3|UI_Icon_gblin4|6|-1|-1|-1|-1",
		@"2014|大叔范哥布林|10020014|2|GeBulin|3|0|22|22|11|1300|2|1.3|UI_Icon_gblin3|6|-1|-1|-1|-1",
		@"2015|哥布林(头目)|10020015|2|GeBulin|3|0|26|26|15|1700|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2016|哥布林(大头目)|10020016|2|GeBulin|3|0|30|30|18|2100|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2021|摇滚范哥布林|10020021|3|GeBulin|3|0|16|16|4|600|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2022|忍者范哥布林|10020022|3|GeBulin_2|3|0|18|18|6|800|2|1.3|UI_Icon_gblin2|6|-1|-1|-1|-1",
		@"2023|如花范哥布林|10020023|3|GeBulin_3|3|0|20|20|8|1000|2|1.3|UI_Icon_gblin4|6|-1|-1|-1|-1",
		@"2024|大叔范哥布林|10020024|3|GeBulin|3|0|24|24|12|1400|2|1.3|UI_Icon_gblin3|6|-1|-1|-1|-1",
		@"2025|哥布林(头目)|10020025|3|GeBulin|3|0|28|28|16|1800|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2026|哥布林(大头目)|10020026|3|GeBulin|3|0|32|32|18|2200|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2031|摇滚范哥布林|10020031|4|GeBulin|3|0|20|20|5|700|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2032|忍者范哥布林|10020032|4|GeBulin_2|3|0|22|22|7|900|2|1.3|UI_Icon_gblin2|6|-1|-1|-1|-1",
		@"2033|如花范哥布林|10020033|4|GeBulin_3|3|0|24|24|9|1100|2|1.3|UI_Icon_gblin4|6|-1|-1|-1|-1",
		@"2034|大叔范哥布林|10020034|4|GeBulin|3|0|28|28|13|1500|2|1.3|UI_Icon_gblin3|6|-1|-1|-1|-1",
		@"2035|哥布林(头目)|10020035|4|GeBulin|3|0|32|32|17|1900|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2036|哥布林(大头目)|10020036|4|GeBulin|3|0|36|36|18|2300|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2041|摇滚范哥布林|10020041|5|GeBulin|3|0|30|30|6|736|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2042|忍者范哥布林|10020042|5|GeBulin_2|3|0|34|34|8|1056|2|1.3|UI_Icon_gblin2|6|-1|-1|-1|-1",
		@"2043|如花范哥布林|10020043|5|GeBulin_3|3|0|38|38|10|1440|2|1.3|UI_Icon_gblin4|6|-1|-1|-1|-1",
		@"2044|大叔范哥布林|10020044|5|GeBulin|3|0|46|46|14|2144|2|1.3|UI_Icon_gblin3|6|-1|-1|-1|-1",
		@"2045|哥布林(头目)|10020045|5|GeBulin|3|0|53|53|18|2848|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2046|哥布林(大头目)|10020046|5|GeBulin|3|0|62|62|18|3552|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2051|摇滚范哥布林|10020051|6|GeBulin|3|0|24|24|12|1400|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2052|忍者范哥布林|10020052|6|GeBulin_2|3|0|24|24|12|1400|2|1.3|UI_Icon_gblin2|6|-1|-1|-1|-1",
		@"2053|如花范哥布林|10020053|6|GeBulin_3|3|0|24|24|12|1400|2|1.3|UI_Icon_gblin4|6|-1|-1|-1|-1",
		@"2054|大叔范哥布林|10020054|6|GeBulin|3|0|24|24|12|1400|2|1.3|UI_Icon_gblin3|6|-1|-1|-1|-1",
		@"2055|哥布林(头目)|10020055|6|GeBulin|3|0|24|24|12|1400|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2056|哥布林(大头目)|10020056|6|GeBulin|3|0|24|24|12|1400|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2061|摇滚范哥布林|10020061|7|GeBulin|3|0|26|26|14|1600|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2062|忍者范哥布林|10020062|7|GeBulin_2|3|0|26|26|14|1600|2|1.3|UI_Icon_gblin2|6|-1|-1|-1|-1",
		@"2063|如花范哥布林|10020063|7|GeBulin_3|3|0|26|26|14|1600|2|1.3|UI_Icon_gblin4|6|-1|-1|-1|-1",
		@"2064|大叔范哥布林|10020064|7|GeBulin|3|0|26|26|14|1600|2|1.3|UI_Icon_gblin3|6|-1|-1|-1|-1",
		@"2065|哥布林(头目)|10020065|7|GeBulin|3|0|26|26|14|1600|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2066|哥布林(大头目)|10020066|7|GeBulin|3|0|26|26|14|1600|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2071|摇滚范哥布林|10020071|8|GeBulin|3|0|28|28|16|1800|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2072|忍者范哥布林|10020072|8|GeBulin_2|3|0|28|28|16|1800|2|1.3|UI_Icon_gblin2|6|-1|-1|-1|-1",
		@"2073|如花范哥布林|10020073|8|GeBulin_3|3|0|28|28|16|1800|2|1.3|UI_Icon_gblin4|6|-1|-1|-1|-1",
		@"2074|大叔范哥布林|10020074|8|GeBulin|3|0|28|28|16|1800|2|1.3|UI_Icon_gblin3|6|-1|-1|-1|-1",
		@"2075|哥布林(头目)|10020075|8|GeBulin|3|0|28|28|16|1800|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2076|哥布林(大头目)|10020076|8|GeBulin|3|0|28|28|16|1800|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2081|摇滚范哥布林|10020081|9|GeBulin|3|0|30|30|18|2000|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2082|忍者范哥布林|10020082|9|GeBulin_2|3|0|30|30|18|2000|2|1.3|UI_Icon_gblin2|6|-1|-1|-1|-1",
		@"2083|如花范哥布林|10020083|9|GeBulin_3|3|0|30|30|18|2000|2|1.3|UI_Icon_gblin4|6|-1|-1|-1|-1",
		@"2084|大叔范哥布林|10020084|9|GeBulin|3|0|30|30|18|2000|2|1.3|UI_Icon_gblin3|6|-1|-1|-1|-1",
		@"2085|哥布林(头目)|10020085|9|GeBulin|3|0|30|30|18|2000|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1",
		@"2086|哥布林(大头目)|10020086|9|GeBulin|3|0|30|30|18|2000|2|1.3|UI_Icon_gblin1|6|-1|-1|-1|-1"
	};
	
	/// <summary>
	/// Maps the group value to that group's split rows in array order, where list position is the
	/// level index. It is filled only in the constructor and not changed afterwards.
	/// </summary>
	Dictionary<int, List<string[]>> _DataMap = new Dictionary<int,List<string[]>>();
	
	/// <summary>
	/// Has default private accessibility, so Instance is the only way to build the table, and the
	/// rows are split once for the shared instance.
	/// </summary>
	TemplateMilitary()
	{
		// The header is split first, so keynum and getTypeNum work as soon as the instance exists.
		_AllKey = new List<string>(_csvAllKey.Split('|'));
		
		// Makes a single pass over the fixed rows, filing each one under its group.
		int length = _csvDataArray.Length;
		for(int i = 0; i < length; ++i)
		{
			// Splitting on '|' yields the fields in header order; a field that itself contained
			// '|' would shift every later position and misalign all lookups on that row.
			string [] strArr = _csvDataArray[i].Split( '|');
			// Field 2 is the group column. Rows are filed by group, not by their own id, so the id
			// field plays no part in lookup. int.Parse throws on a non-numeric group, which would
			// stop construction and leave Instance without a table.
			int id = int.Parse(strArr[2]);
			// The first row of a group creates its list, and later rows of the same group append
			// behind it. For example, rows with ids 1 through 20 fill indices 0 to 19 of group
			// 10010001.
			if (!_DataMap.ContainsKey(id)) 
			{
				_DataMap.Add(id, new List<string[]>());
			}
			// Stores the split array itself. getDataByGroup later hands out this same array, so a
			// caller writing into it changes the table for every other reader.
			_DataMap[id].Add(strArr);
		}
	}
	
	//加锁
    private static volatile TemplateMilitary _instance = null;
    /// <summary>
    /// Shared lock object for the creation check in Instance. Being readonly, the lock target never
    /// changes.
    /// </summary>
    private static readonly object lockHelper = new object();
    //使用单例模式
    public static TemplateMilitary Instance()
    {
        // On this fast path a built instance is returned without taking the lock; because the
        // field is volatile, a write made on another thread is visible here.
        if (_instance == null)
        {
            // Only callers that found no instance contend for the lock.
            lock (lockHelper)
            {
                // The check is repeated inside the lock because another thread may have built the
                // instance while this one waited; without it the constructor could run twice and
                // one caller would get a different table.
                if (_instance == null)
                    _instance = new TemplateMilitary();
            }
        }
        return _instance;
    }
	
	/// <summary>
	/// Overridden with an empty body, so a call prints nothing for this table.
	/// </summary>
	public override void print()
	{
	}
	
	//返回没有头的数据，就是Key数组， 
	public override string[] getKeyArray()
	{
		// ToArray returns a new array on each call, so editing the result does not touch _AllKey.
		return _AllKey.ToArray();
	}
	
	/// <summary>
	/// Returns null rather than the parsed rows, so row data has to be read through get or
	/// getDataByGroup.
	/// </summary>
	public override string[][] getDataArray()
	{
		return null;
	}
	
	/// <summary>
	/// Reports zero whatever the table holds; getMaxLevel gives the per-group row counts.
	/// </summary>
	public override int num()
	{
		return 0;
	}
	
	public override int keynum()
	{
		// Count of header columns, which is 19 for the current header.
		return _AllKey.Count;
	}
	
	/// <summary>
	/// Maps a column name to its field position with an exact, case-sensitive match, and returns -1
	/// when the name is not in the header; for example, "ATKMax" gives 8 and "atkmax" gives -1.
	/// </summary>
	public int getTypeNum(string typeName)
	{
		return _AllKey.IndexOf(typeName);
	}
	
	/// <summary>
	/// Returns an empty string for any input; this table does not derive keys from row text.
	/// </summary>
	public override string getKeyFromData(string _data)
	{
		return string.Empty;
	}
	
	/// <summary>
	/// Reads one field in four steps: it resolves the column, checks that the group exists, fetches
	/// the row for the level index (clamped to the last row), and then indexes into it. Trace:
	/// get(10010002, 25, "ATKMin") resolves column 7, clamps 25 to 19, takes the row with id 120
	/// and returns "57".
	/// </summary>
	public string get(int group, int level, string typeName)
	{
		int typeNum = getTypeNum(typeName);
		// An unknown column name yields the string "-1". This is checked before the group, so it
		// wins even when the group is also missing.
		if(typeNum == -1)
		{
			return "-1";
		}
		// A missing group yields an empty string, not "-1". The guard also keeps getDataByGroup
		// from indexing the dictionary with an absent key.
		if (!_DataMap.ContainsKey(group))
		{
			return string.Empty;
		}
		string[] dataArr = getDataByGroup(group, level);
		// Compares the row length against the column index. Every row has 19 fields and the
		// highest header position is 18, so every header column is present in every row.
		if(dataArr.Length < typeNum)
		{
			return "-1";
		}
		// Returns the raw text of the field, for example "-1" for the description of a 1002xxxx
		// row or "3.2" for a moveSpeed value.
		return dataArr[typeNum];
	}
	
	/// <summary>
	/// This single-number overload is not tied to the table and returns an empty string whatever
	/// num and typeName are.
	/// </summary>
	public override string get(int num, string typeName)
	{
		return string.Empty;
	}
	
	/// <summary>
	/// Takes the group as text and parses it with int.Parse, which throws FormatException for
	/// non-numeric text before any lookup; "10010003" reaches the int overload as 10010003.
	/// </summary>
	public string get(string group, int level, string typeName)
	{
		return get(int.Parse(group), level, typeName);
	}
	
	/// <summary>
	/// Parses the result of the single-number get overload with int.Parse.
	/// </summary>
	public override int getInt(int num, string typeName)
	{
		string ret = get(num, typeName);
		return 	int.Parse(ret);
	}
	
	/// <summary>
	/// Integer form of the group lookup. An unknown column comes back as -1, because get returns
	/// "-1" for it. A missing group gives an empty string, which int.Parse rejects with
	/// FormatException. Decimal columns such as range, attackInterval and moveSpeed (for example
	/// "2.2") also fail int.Parse, so they must be read as text and parsed as float.
	/// </summary>
	public int getInt(int group, int level, string typeName)
	{
		string ret = get(group, level, typeName);
		return 	int.Parse(ret);
	}
	
	/// <summary>
	/// Parses the result of the single-number get overload with float.Parse.
	/// </summary>
	public override float getFloat(int num, string typeName)
	{
		string ret = get(num, typeName);
		return 	float.Parse(ret);
	}
	
	/// <summary>
	/// Returns the row at position level within the group. Any level at or beyond the row count is
	/// clamped to the last row, so group 10010001 with level 30 yields index 19, the row with id
	/// 20. Each 1002xxxx group has one row, so it returns that row for any non-negative level. The
	/// group must exist, or the dictionary indexer throws KeyNotFoundException, and a negative
	/// level is not clamped, so the list indexer throws.
	/// </summary>
	public string[] getDataByGroup(int group, int level)
	{
		// Level is a list position, not the row's level field: level 0 selects the first row filed
		// for the group, which for group 10010001 is the row whose level field reads 1.
		if(level >= _DataMap[group].Count)
		{
			level = _DataMap[group].Count -1;
		}
		// A null slot would be swapped for an empty array, but rows filed by the constructor come
		// from Split, which never returns null.
		return _DataMap[group][level] == null ? new string[]{} : _DataMap[group][level];
	}
	
	/// <summary>
	/// Number of rows filed for the group, one more than the highest level index that
	/// getDataByGroup returns without clamping; for example, 20 for 10010001 and 1 for 10020001.
	/// </summary>
	public int getMaxLevel(int group)
	{
		if(!_DataMap.ContainsKey(group))
		{
			// An unknown group reports zero rows instead of throwing, so callers can use this
			// check before calling getDataByGroup.
			return 0;
		}
		return _DataMap[group].Count;
	}
}
