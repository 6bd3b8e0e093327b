-- GpsDB schema for the local database (SQLite through the SQL Server Compact stand-in in stubs/SqlServerCe).
-- Create the file with: sqlite3 GpsDB.sdf < GOGServer/GpsDB.sql
CREATE TABLE [一般地點] (
    [地圖物件id] UniqueIdentifier NOT NULL,
    PRIMARY KEY ([地圖物件id]),
    FOREIGN KEY ([地圖物件id]) REFERENCES [地圖物件] ([地圖物件id]) ON DELETE CASCADE
);
CREATE TABLE [屬性獎勵] (
    [獎勵id] UniqueIdentifier NOT NULL,
    [屬性種類] NVarChar(50) NOT NULL,
    [數量] Int NOT NULL,
    PRIMARY KEY ([獎勵id]),
    FOREIGN KEY ([獎勵id]) REFERENCES [獎勵清單] ([獎勵id]) ON DELETE CASCADE
);
CREATE TABLE [失敗任務] (
    [失敗任務id] UniqueIdentifier NOT NULL,
    [任務id] UniqueIdentifier NOT NULL,
    [玩家id] UniqueIdentifier NOT NULL,
    [失敗時間] DateTime NOT NULL,
    PRIMARY KEY ([失敗任務id]),
    FOREIGN KEY ([任務id]) REFERENCES [任務清單] ([任務id]) ON DELETE CASCADE
);
CREATE TABLE [任務地圖物件] (
    [地圖物件id] UniqueIdentifier NOT NULL,
    PRIMARY KEY ([地圖物件id]),
    FOREIGN KEY ([地圖物件id]) REFERENCES [地圖物件] ([地圖物件id]) ON DELETE CASCADE
);
CREATE TABLE [任務明細] (
    [任務明細id] UniqueIdentifier NOT NULL,
    [明細名稱] NVarChar(50) NOT NULL,
    [類別] NVarChar(50) NOT NULL,
    [明細說明] NVarChar(255) NOT NULL,
    PRIMARY KEY ([任務明細id])
);
CREATE TABLE [任務流程] (
    [任務流程id] UniqueIdentifier NOT NULL,
    [任務id] UniqueIdentifier NOT NULL,
    [任務明細id] UniqueIdentifier NOT NULL,
    [排序] Int NOT NULL,
    [下件任務流程id] UniqueIdentifier,
    PRIMARY KEY ([任務流程id]),
    FOREIGN KEY ([任務明細id]) REFERENCES [任務明細] ([任務明細id]) ON DELETE CASCADE,
    FOREIGN KEY ([下件任務流程id]) REFERENCES [任務流程] ([任務流程id]),
    FOREIGN KEY ([任務id]) REFERENCES [任務清單] ([任務id]) ON DELETE CASCADE
);
CREATE TABLE [任務清單] (
    [任務id] UniqueIdentifier NOT NULL,
    [任務編號] Int NOT NULL DEFAULT 0,
    [發布者id] UniqueIdentifier,
    [任務主旨] NVarChar(255) NOT NULL,
    [任務說明] NVarChar(255) NOT NULL,
    [開始任務流程id] UniqueIdentifier,
    [結束任務流程id] UniqueIdentifier,
    PRIMARY KEY ([任務id]),
    FOREIGN KEY ([開始任務流程id]) REFERENCES [任務流程] ([任務流程id]),
    FOREIGN KEY ([發布者id]) REFERENCES [玩家資料] ([玩家id])
);
CREATE TABLE [地圖物件] (
    [地圖物件id] UniqueIdentifier NOT NULL,
    [名稱] NVarChar(255) NOT NULL,
    [X] Int NOT NULL,
    [Y] Int NOT NULL,
    [Width] Int NOT NULL,
    [Height] Int NOT NULL,
    [類別] NVarChar(50),
    [經度] Float NOT NULL,
    [緯度] Float NOT NULL,
    PRIMARY KEY ([地圖物件id])
);
CREATE TABLE [地圖物件圖片] (
    [地圖物件id] UniqueIdentifier NOT NULL,
    [圖片id] UniqueIdentifier NOT NULL,
    PRIMARY KEY ([地圖物件id]),
    FOREIGN KEY ([地圖物件id]) REFERENCES [地圖物件] ([地圖物件id]) ON DELETE CASCADE,
    FOREIGN KEY ([圖片id]) REFERENCES [圖片清單] ([圖片id]) ON DELETE CASCADE
);
CREATE TABLE [完成任務] (
    [完成任務id] UniqueIdentifier NOT NULL,
    [任務id] UniqueIdentifier NOT NULL,
    [玩家id] UniqueIdentifier NOT NULL,
    [完成時間] DateTime NOT NULL,
    PRIMARY KEY ([完成任務id]),
    FOREIGN KEY ([任務id]) REFERENCES [任務清單] ([任務id]) ON DELETE CASCADE
);
CREATE TABLE [玩家任務地圖物件] (
    [執行任務id] UniqueIdentifier NOT NULL,
    [地圖物件id] UniqueIdentifier NOT NULL,
    PRIMARY KEY ([執行任務id], [地圖物件id]),
    FOREIGN KEY ([地圖物件id]) REFERENCES [地圖物件] ([地圖物件id]) ON DELETE CASCADE,
    FOREIGN KEY ([執行任務id]) REFERENCES [執行任務] ([執行任務id])
);
CREATE TABLE [執行任務] (
    [執行任務id] UniqueIdentifier NOT NULL,
    [任務id] UniqueIdentifier NOT NULL,
    [玩家id] UniqueIdentifier NOT NULL,
    [目前任務流程id] UniqueIdentifier NOT NULL,
    [開始時間] DateTime NOT NULL,
    [截止時間] DateTime NOT NULL,
    PRIMARY KEY ([執行任務id]),
    FOREIGN KEY ([任務id]) REFERENCES [任務清單] ([任務id]) ON DELETE CASCADE,
    FOREIGN KEY ([玩家id]) REFERENCES [玩家資料] ([玩家id]) ON DELETE CASCADE
);
CREATE TABLE [發布任務] (
    [任務id] UniqueIdentifier NOT NULL,
    [發布時間] DateTime NOT NULL,
    [發布截止時間] DateTime NOT NULL,
    [發布數量] Int NOT NULL,
    [剩餘數量] Int NOT NULL,
    PRIMARY KEY ([任務id]),
    FOREIGN KEY ([任務id]) REFERENCES [任務清單] ([任務id]) ON DELETE CASCADE
);
CREATE TABLE [發布者獎勵] (
    [獎勵id] UniqueIdentifier NOT NULL,
    [任務id] UniqueIdentifier NOT NULL,
    PRIMARY KEY ([獎勵id], [任務id]),
    FOREIGN KEY ([任務id]) REFERENCES [任務清單] ([任務id]) ON DELETE CASCADE,
    FOREIGN KEY ([獎勵id]) REFERENCES [獎勵清單] ([獎勵id]) ON DELETE CASCADE
);
CREATE TABLE [跑點任務明細] (
    [任務明細id] UniqueIdentifier NOT NULL,
    [地圖物件id] UniqueIdentifier NOT NULL,
    PRIMARY KEY ([任務明細id]),
    FOREIGN KEY ([任務明細id]) REFERENCES [任務明細] ([任務明細id]) ON DELETE CASCADE,
    FOREIGN KEY ([地圖物件id]) REFERENCES [地圖物件] ([地圖物件id])
);
CREATE TABLE [圖片清單] (
    [圖片id] UniqueIdentifier NOT NULL,
    [名稱] NVarChar(255) NOT NULL,
    [圖片路徑] NVarChar(1024) NOT NULL,
    [上傳時間] DateTime NOT NULL,
    PRIMARY KEY ([圖片id])
);
CREATE TABLE [圖片標籤] (
    [標籤名稱] NVarChar(50) NOT NULL,
    [圖片id] UniqueIdentifier NOT NULL,
    PRIMARY KEY ([標籤名稱], [圖片id]),
    FOREIGN KEY ([圖片id]) REFERENCES [圖片清單] ([圖片id]) ON DELETE CASCADE,
    FOREIGN KEY ([標籤名稱]) REFERENCES [圖片標籤清單] ([標籤名稱]) ON DELETE CASCADE
);
CREATE TABLE [圖片標籤清單] (
    [標籤名稱] NVarChar(50) NOT NULL,
    PRIMARY KEY ([標籤名稱])
);
CREATE TABLE [暫存任務] (
    [任務id] UniqueIdentifier NOT NULL,
    [更新日期] DateTime NOT NULL,
    PRIMARY KEY ([任務id]),
    FOREIGN KEY ([任務id]) REFERENCES [任務清單] ([任務id]) ON DELETE CASCADE
);
CREATE TABLE [獎勵清單] (
    [獎勵id] UniqueIdentifier NOT NULL,
    [類別] NVarChar(50) NOT NULL,
    [獎勵名稱] NVarChar(50) NOT NULL,
    PRIMARY KEY ([獎勵id])
);
CREATE TABLE [撿物任務明細] (
    [任務明細id] UniqueIdentifier NOT NULL,
    [地圖物件id] UniqueIdentifier NOT NULL,
    PRIMARY KEY ([任務明細id], [地圖物件id]),
    FOREIGN KEY ([地圖物件id]) REFERENCES [任務地圖物件] ([地圖物件id]) ON DELETE CASCADE,
    FOREIGN KEY ([任務明細id]) REFERENCES [任務明細] ([任務明細id]) ON DELETE CASCADE
);
CREATE TABLE [屬性清單] (
    [屬性種類] NVarChar(50) NOT NULL,
    PRIMARY KEY ([屬性種類])
);
CREATE TABLE [玩家資料] (
    [玩家id] UniqueIdentifier NOT NULL,
    [UserId] UniqueIdentifier NOT NULL,
    [玩家名稱] NVarChar(50) NOT NULL,
    PRIMARY KEY ([玩家id])
);
CREATE TABLE [玩家獎勵] (
    [任務id] UniqueIdentifier NOT NULL,
    [獎勵id] UniqueIdentifier NOT NULL,
    PRIMARY KEY ([任務id], [獎勵id]),
    FOREIGN KEY ([任務id]) REFERENCES [任務清單] ([任務id]) ON DELETE CASCADE,
    FOREIGN KEY ([獎勵id]) REFERENCES [獎勵清單] ([獎勵id]) ON DELETE CASCADE
);
CREATE TABLE [玩家屬性] (
    [玩家id] UniqueIdentifier NOT NULL,
    [屬性種類] NVarChar(50) NOT NULL,
    [數值] Int NOT NULL,
    PRIMARY KEY ([玩家id], [屬性種類]),
    FOREIGN KEY ([屬性種類]) REFERENCES [屬性清單] ([屬性種類]) ON DELETE CASCADE
);
CREATE TABLE [金幣獎勵] (
    [獎勵id] UniqueIdentifier NOT NULL,
    [數量] Int NOT NULL,
    PRIMARY KEY ([獎勵id]),
    FOREIGN KEY ([獎勵id]) REFERENCES [獎勵清單] ([獎勵id]) ON DELETE CASCADE
);
CREATE TABLE [地圖範圍] (
    [地圖範圍id] UniqueIdentifier NOT NULL,
    PRIMARY KEY ([地圖範圍id])
);
CREATE TABLE [物件移動屬性] (
    [地圖物件id] UniqueIdentifier NOT NULL,
    PRIMARY KEY ([地圖物件id])
);
CREATE TABLE [挖掘任務明細] (
    [任務明細id] UniqueIdentifier NOT NULL,
    PRIMARY KEY ([任務明細id])
);
CREATE TABLE [挖掘物清單] (
    [挖掘物id] UniqueIdentifier NOT NULL,
    PRIMARY KEY ([挖掘物id])
);
CREATE TABLE [aspnet_Users] (
    [UserId] UniqueIdentifier NOT NULL,
    [UserName] NVarChar(256) NOT NULL,
    PRIMARY KEY ([UserId])
);
CREATE TABLE [aspnet_Membership] (
    [UserId] UniqueIdentifier NOT NULL,
    PRIMARY KEY ([UserId])
);
CREATE TRIGGER [任務清單_任務編號] AFTER INSERT ON [任務清單] BEGIN UPDATE [任務清單] SET [任務編號] = NEW.rowid WHERE rowid = NEW.rowid; END;
