<object id="AGNUM" classid="clsid:D45FD31B-5C6E-11D1-9EC1-00C04FD7081F" width="0" height="0"></object>
<script language="JavaScript">
AGNUM.Characters.Load("CHARNAME", "CHARNAME.acs");
var AGNUMcharacter = AGNUM.Characters.Character("CHARNAME");
AGNUMcharacter.MoveTo(LEFTPOS, TOPPOS);
AGNUMcharacter.Show();
AGNUMcharacter.Speak("PHRASE");
</script>
